/*
 * Computes calibration error terms for a four-port setup from line, reflect, match and thru
 * measurements, solving one port pair at a time. The init overloads and initCommon fix the point
 * count and lay out a flat table of measurement rows in a fixed order. initCommon2 publishes those
 * rows by name, along with the starting row of each block, and setupStandardsModels creates the
 * matching standard models under the same names. PerformCal picks the port pairs from the error
 * model. For each pair, init_Quad selects OCX slots and data rows, Setup_12TCal_MTRL reads the
 * subset settings and row offsets, and Perform_12TCal_MTRL solves every frequency point into OCX.
 * Missing transmission terms come from thru measurements or are chained through a third port, and
 * rf_12_term_correction_q applies the finished terms to raw data.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Per-pair state lives in inherited fields (OCX, the EDx/ETxx style slot numbers, the str*
    /// names, xxport and yyport) and in the static fields below. The calls for a pair must
    /// therefore run as init_Quad, then Setup_12TCal_MTRL, then Perform_12TCal_MTRL, each reading
    /// what the previous one set. Because the fields are static, every CalMTRL4 object shares them,
    /// and whichever object ran last leaves its values behind.
    /// </summary>
    [Serializable]
    class CalMTRL4 : BaseCal
    {
        /// <summary>
        /// Row numbers into sData for the 1-2 thru and its two ratio rows. initCommon numbers them
        /// 0 to 5 in this order, and init_Quad for CAL_PORT_12 points the T indices, the R indices
        /// and AxBx/AyBy here.
        /// </summary>
        private static int T11, T12, T21, T22, A1B1, A2B2;

        /// <summary>
        /// Rows 6 to 11 after initCommon: the four T-named 1-3 thru rows and the 1-3 ratio rows.
        /// For CAL_PORT_13, init_Quad points Rxx..Ryy at the four thru rows and AxBx/AyBy at the
        /// ratio rows.
        /// </summary>
        private static int T1311, T13, T31, T1333, T13A1B1, T13A3B3;

        /// <summary>
        /// Rows 12 to 17, the 1-4 set, used by init_Quad for CAL_PORT_14 the same way the 1-3 set
        /// is used.
        /// </summary>
        private static int T1411, T14, T41, T1444, T14A1B1, T14A4B4;

        /// <summary>
        /// Rows 18 to 23, the 2-3 set, used by init_Quad for CAL_PORT_23.
        /// </summary>
        private static int T2322, T23, T32, T2333, T23A2B2, T23A3B3;

        /// <summary>
        /// Rows 24 to 29, the 2-4 set, used by init_Quad for CAL_PORT_24.
        /// </summary>
        private static int T2422, T24, T42, T2444, T24A2B2, T24A4B4;

        /// <summary>
        /// Rows 30 to 33. The 3-4 set has no ratio rows of its own, so init_Quad for CAL_PORT_34
        /// reuses A1B1 and A2B2.
        /// </summary>
        private static int T3433, T34, T43, T3444;

        /// <summary>
        /// Rows 34 to 37. init_Quad for CAL_PORT_13 assigns these to Txx..Tyy, while the T-named
        /// 1-3 rows go to Rxx..Ryy.
        /// </summary>
        private static int R1311, R13, R31, R1333;

        /// <summary>
        /// Rows 38 to 41, used as Txx..Tyy for CAL_PORT_14.
        /// </summary>
        private static int R1411, R14, R41, R1444;

        /// <summary>
        /// Rows 42 to 45, used as Txx..Tyy for CAL_PORT_23.
        /// </summary>
        private static int R2322, R23, R32, R2333;

        /// <summary>
        /// Rows 46 to 49. R2444 is the last fixed row, so initCommon2 starts numbering the per-port
        /// rows at R2444 + 1 = 50.
        /// </summary>
        private static int R2422, R24, R42, R2444;

        /// <summary>
        /// Base rows of the match standard on ports x and y. Setup_12TCal_MTRL parses them from the
        /// MTRLMatchPort{n}_base aliases, and Perform_12TCal_MTRL reads them point by point.
        /// </summary>
        private static int Mx, My;

        /// <summary>
        /// Match standard models for ports x and y, set in Setup_12TCal_MTRL. Only the match branch
        /// of Perform_12TCal_MTRL reads them, after rotating them by edt.
        /// </summary>
        private static DoubleComplexVector rm, xm;

        /// <summary>
        /// Line count of the active subset. Perform_12TCal_MTRL loops over this many lines and
        /// sizes its pairwise matrices as MTRLNumLines - 1, one slot for each line other than the
        /// reference line it picks.
        /// </summary>
        private static int MTRLNumLines;
        /// <summary>
        /// MTRLShortLike selects the short rows and model as the reflect instead of the open ones.
        /// MTRLUseMatch lets the match branch replace the line-only EDx..ETyy values when the lines
        /// are too close in phase.
        /// </summary>
        private static bool MTRLShortLike, MTRLUseMatch;
        /// <summary>
        /// Electrical delta in degrees from the subset's match model. Perform_12TCal_MTRL converts
        /// it to radians and compares it with the best line separation, chbar_j.
        /// </summary>
        private static double MTRLMatchElectricalLineDelta;
        /// <summary>
        /// MTRLApplyWeights comes from the subset's OptimalLength and multiplies the inverse
        /// covariances by the per-line sine weights. MTRLRefPlaneEnds turns on the GLLineX-based
        /// factors that scale the written terms.
        /// </summary>
        private static bool MTRLApplyWeights, MTRLRefPlaneEnds;
        /// <summary>
        /// When set, Perform_12TCal_MTRL makes two passes over the points: the first only collects
        /// reflect scale factors, and the second writes OCX.
        /// </summary>
        private static bool MTRLEnforcedPassivity;

        /// <summary>
        /// First sData row of each line's six measured rows for the current pair. Setup_12TCal_MTRL
        /// reads the MTRLLine{n}Path{xx}{yy}_base alias and counts up one row per array: _11, _12,
        /// _21, _22, then the two ratio rows. The ten slots bound how many lines these tables can
        /// hold.
        /// </summary>
        private static int[] LineX_11 = new int[10];
        private static int[] LineX_12 = new int[10];
        private static int[] LineX_21 = new int[10];
        private static int[] LineX_22 = new int[10];
        private static int[] LineX_A1B1 = new int[10];
        private static int[] LineX_A2B2 = new int[10];
        /// <summary>
        /// The same scheme for the four reciprocal rows of each line, taken from the
        /// MTRLLine{n}ReciprocalPath{xx}{yy}_base alias. Only entry 0 is read, for the load and
        /// transmission slots.
        /// </summary>
        private static int[] LineX_Rxx = new int[10];
        private static int[] LineX_Rxy = new int[10];
        private static int[] LineX_Ryx = new int[10];
        private static int[] LineX_Ryy = new int[10];

        /// <summary>
        /// Static initialisers run in textual order, so these two constants are set before
        /// numDeviceArraysPerLine adds them. The sum, 10, is the number of rows each line takes per
        /// port pair in initCommon's count.
        /// </summary>
        private static int numArraysPerDeviceLinePath = 6;
        private static int numArraysPerDeviceReciprocalPath = 4;
        private static int numDeviceArraysPerLine = numArraysPerDeviceLinePath + numArraysPerDeviceReciprocalPath;

        /// <summary>
        /// LENGTH parameter and model vector of each line model for the current pair.
        /// LengthLineX[0] sets the reference phase for gamma and for the reference-plane shift, and
        /// only GLLineX[0] is ever read.
        /// </summary>
        private static double[] LengthLineX = new double[10];
        private static FloatComplexVector[] GLLineX = new FloatComplexVector[10];

        //for MTRL SubSets
        private static MTEnum.CalNum myCalNum = MTEnum.CalNum.CAL_NUM_1;

        /// <summary>
        /// Nothing is set up here. One of the init overloads has to run before any data or
        /// calibration call.
        /// </summary>
        public CalMTRL4()
            : base()
        { 
            ;
        }

        /// <summary>
        /// Points the inherited per-pair fields at one port pair: port numbers, OCX slot numbers,
        /// data names, the four ErrorTerms values used in term bookkeeping, and the sData rows for
        /// the thru, its ratios and its R-named counterpart. Every later step for the pair reads
        /// these, so this runs first. Each port keeps the same four slot numbers
        /// (EDx/EPxS/ETxx/EPxL or the y counterparts) in every pair it belongs to. For example,
        /// port 3 uses 12, 19, 17 and 18 in pairs 13, 23 and 34, so terms solved in one pair sit
        /// where the others read them.
        /// </summary>
        protected override void init_Quad(MTEnum.CalPort thisPort)
        {
            try
            {
                if (thisPort == MTEnum.CalPort.CAL_PORT_12)
                {
                    // xxport is always the lower port number of the pair. This matches the
                    // Path{low}{high} alias names that initCommon2 builds and Setup_12TCal_MTRL
                    // looks up.
                    xxport = 1;
                    yyport = 2;
                    string xx = xxport.ToString();
                    string yy = yyport.ToString();
                    // OCX slot numbers for this pair. The x set and the y set must stay consistent
                    // with every other pair that shares the same port.
                    EDx = 0;
                    EDy = 6;
                    EPxS = 1;
                    EPyS = 7;
                    ETxx = 2;
                    ETyy = 8;
                    EPxL = 10;
                    EPyL = 4;
                    ETxy = 9;
                    ETyx = 3;
                    EXxy = 11;
                    EXyx = 5;
                    // Data names built from the port numbers; for pair 1-2 this gives T12, X12,
                    // X21, S11R..S22R and S11C..S22C. doSOLRThru uses strR* to push the raw thru
                    // in and strC* to read the corrected thru back.
                    strPort = "T" + xx + yy;
                    strX12 = "X" + xx + yy;
                    strX21 = "X" + yy + xx;
                    strR11 = "S" + xx + xx + "R";
                    strR12 = "S" + xx + yy + "R";
                    strR21 = "S" + yy + xx + "R";
                    strR22 = "S" + yy + yy + "R";
                    strC11 = "S" + xx + xx + "C";
                    strC12 = "S" + xx + yy + "C";
                    strC21 = "S" + yy + xx + "C";
                    strC22 = "S" + yy + yy + "C";
                    // ErrorTerms values that Perform_Quad_Cal and the thru routines move between
                    // the not-done and done lists for this pair.
                    enumxy = MTEnum.ErrorTerms.ETR;
                    enumyx = MTEnum.ErrorTerms.ETF;
                    enumLMx = MTEnum.ErrorTerms.EXR;
                    enumLMy = MTEnum.ErrorTerms.EXF;
                    // Pair 1-2 points both the T and the R indices at the same four thru rows.
                    Txx = T11;
                    Txy = T12;
                    Tyx = T21;
                    Tyy = T22;
                    AxBx = A1B1;
                    AyBy = A2B2;
                    Rxx = T11;
                    Rxy = T12;
                    Ryx = T21;
                    Ryy = T22;
                }
                else if (thisPort == MTEnum.CalPort.CAL_PORT_13)
                {
                    xxport = 1;
                    yyport = 3;
                    string xx = xxport.ToString();
                    string yy = yyport.ToString();
                    EDx = 0;
                    EDy = 12;
                    EPxS = 1;
                    EPyS = 19;
                    ETxx = 2;
                    ETyy = 17;
                    EPxL = 10;
                    EPyL = 18;
                    ETxy = 15;
                    ETyx = 13;
                    EXxy = 22;
                    EXyx = 20;
                    strPort = "T" + xx + yy;
                    strX12 = "X" + xx + yy;
                    strX21 = "X" + yy + xx;
                    strR11 = "S" + xx + xx + "R";
                    strR12 = "S" + xx + yy + "R";
                    strR21 = "S" + yy + xx + "R";
                    strR22 = "S" + yy + yy + "R";
                    strC11 = "S" + xx + xx + "C";
                    strC12 = "S" + xx + yy + "C";
                    strC21 = "S" + yy + xx + "C";
                    strC22 = "S" + yy + yy + "C";
                    enumxy = MTEnum.ErrorTerms.ERF3;
                    enumyx = MTEnum.ErrorTerms.ETF1;
                    enumLMx = MTEnum.ErrorTerms.EXR;
                    enumLMy = MTEnum.ErrorTerms.ESF2;
                    // For this pair, and likewise for 1-4, 2-3 and 2-4, Txx..Tyy point at the
                    // R-named rows while Rxx..Ryy point at the T-named rows. PerformThruCals
                    // copies Rxx..Ryy into Txx..Tyy before any thru math.
                    Txx = R1311;
                    Txy = R13;
                    Tyx = R31;
                    Tyy = R1333;
                    AxBx = T13A1B1;
                    AyBy = T13A3B3;
                    //this is done like the rest--with the T33 being the local numbers
                    //and not the number found in the data arrays
                    Rxx = T1311;
                    Rxy = T13;
                    Ryx = T31;
                    Ryy = T1333;
                }
                else if (thisPort == MTEnum.CalPort.CAL_PORT_14)
                {
                    xxport = 1;
                    yyport = 4;
                    string xx = xxport.ToString();
                    string yy = yyport.ToString();
                    EDx = 0;
                    EDy = 24;
                    EPxS = 1;
                    EPyS = 33;
                    ETxx = 2;
                    ETyy = 31;
                    EPxL = 10;
                    EPyL = 32;
                    ETxy = 25;
                    ETyx = 26;
                    EXxy = 34;
                    EXyx = 37;
                    strPort = "T" + xx + yy;
                    strX12 = "X" + xx + yy;
                    strX21 = "X" + yy + xx;
                    strR11 = "S" + xx + xx + "R";
                    strR12 = "S" + xx + yy + "R";
                    strR21 = "S" + yy + xx + "R";
                    strR22 = "S" + yy + yy + "R";
                    strC11 = "S" + xx + xx + "C";
                    strC12 = "S" + xx + yy + "C";
                    strC21 = "S" + yy + xx + "C";
                    strC22 = "S" + yy + yy + "C";
                    enumxy = MTEnum.ErrorTerms.ESF3;
                    enumyx = MTEnum.ErrorTerms.EXF2;
                    enumLMx = MTEnum.ErrorTerms.EXR;
                    enumLMy = MTEnum.ErrorTerms.ESR2;
                    Txx = R1411;
                    Txy = R14;
                    Tyx = R41;
                    Tyy = R1444;
                    AxBx = T14A1B1;
                    AyBy = T14A4B4;
                    Rxx = T1411;
                    Rxy = T14;
                    Ryx = T41;
                    Ryy = T1444;
                }
                else if (thisPort == MTEnum.CalPort.CAL_PORT_23)
                {
                    xxport = 2;
                    yyport = 3;
                    string xx = xxport.ToString();
                    string yy = yyport.ToString();
                    EDx = 6;
                    EDy = 12;
                    EPxS = 7;
                    EPyS = 19;
                    ETxx = 8;
                    ETyy = 17;
                    EPxL = 4;
                    EPyL = 18;
                    ETxy = 16;
                    ETyx = 14;
                    EXxy = 23;
                    EXyx = 21;
                    strPort = "T" + xx + yy;
                    strX12 = "X" + xx + yy;
                    strX21 = "X" + yy + xx;
                    strR11 = "S" + xx + xx + "R";
                    strR12 = "S" + xx + yy + "R";
                    strR21 = "S" + yy + xx + "R";
                    strR22 = "S" + yy + yy + "R";
                    strC11 = "S" + xx + xx + "C";
                    strC12 = "S" + xx + yy + "C";
                    strC21 = "S" + yy + xx + "C";
                    strC22 = "S" + yy + yy + "C";
                    enumxy = MTEnum.ErrorTerms.ERF4;
                    enumyx = MTEnum.ErrorTerms.ETF2;
                    enumLMx = MTEnum.ErrorTerms.EXF;
                    enumLMy = MTEnum.ErrorTerms.ESF2;
                    Txx = R2322;
                    Txy = R23;
                    Tyx = R32;
                    Tyy = R2333;
                    AxBx = T23A2B2;
                    AyBy = T23A3B3;
                    Rxx = T2322;
                    Rxy = T23;
                    Ryx = T32;
                    Ryy = T2333;
                }
                else if (thisPort == MTEnum.CalPort.CAL_PORT_24)
                {
                    xxport = 2;
                    yyport = 4;
                    string xx = xxport.ToString();
                    string yy = yyport.ToString();
                    EDx = 6;
                    EDy = 24;
                    EPxS = 7;
                    EPyS = 33;
                    ETxx = 8;
                    ETyy = 31;
                    EPxL = 4;
                    EPyL = 32;
                    ETxy = 27;
                    ETyx = 28;
                    EXxy = 35;
                    EXyx = 38;
                    strPort = "T" + xx + yy;
                    strX12 = "X" + xx + yy;
                    strX21 = "X" + yy + xx;
                    strR11 = "S" + xx + xx + "R";
                    strR12 = "S" + xx + yy + "R";
                    strR21 = "S" + yy + xx + "R";
                    strR22 = "S" + yy + yy + "R";
                    strC11 = "S" + xx + xx + "C";
                    strC12 = "S" + xx + yy + "C";
                    strC21 = "S" + yy + xx + "C";
                    strC22 = "S" + yy + yy + "C";
                    enumxy = MTEnum.ErrorTerms.ESF4;
                    enumyx = MTEnum.ErrorTerms.EXF3;
                    enumLMx = MTEnum.ErrorTerms.EXF;
                    enumLMy = MTEnum.ErrorTerms.ESR2;
                    Txx = R2422;
                    Txy = R24;
                    Tyx = R42;
                    Tyy = R2444;
                    AxBx = T24A2B2;
                    AyBy = T24A4B4;
                    Rxx = T2422;
                    Rxy = T24;
                    Ryx = T42;
                    Ryy = T2444;
                }
                else if (thisPort == MTEnum.CalPort.CAL_PORT_34)
                {
                    xxport = 3;
                    yyport = 4;
                    string xx = xxport.ToString();
                    string yy = yyport.ToString();
                    EDx = 12;
                    EDy = 24;
                    EPxS = 19;
                    EPyS = 33;
                    ETxx = 17;
                    ETyy = 31;
                    EPxL = 18;
                    EPyL = 32;
                    ETxy = 29;
                    ETyx = 30;
                    EXxy = 36;
                    EXyx = 39;
                    strPort = "T" + xx + yy;
                    strX12 = "X" + xx + yy;
                    strX21 = "X" + yy + xx;
                    strR11 = "S" + xx + xx + "R";
                    strR12 = "S" + xx + yy + "R";
                    strR21 = "S" + yy + xx + "R";
                    strR22 = "S" + yy + yy + "R";
                    strC11 = "S" + xx + xx + "C";
                    strC12 = "S" + xx + yy + "C";
                    strC21 = "S" + yy + xx + "C";
                    strC22 = "S" + yy + yy + "C";
                    enumxy = MTEnum.ErrorTerms.ETF3;
                    enumyx = MTEnum.ErrorTerms.ELF4;
                    enumLMx = MTEnum.ErrorTerms.ESF2;
                    enumLMy = MTEnum.ErrorTerms.ESR2;
                    Txx = T3433;
                    Txy = T34;
                    Tyx = T43;
                    Tyy = T3444;
                    // Pair 3-4 has no ratio rows of its own, so the 1-2 rows A1B1 and A2B2 serve
                    // as AxBx and AyBy.
                    AxBx = A1B1;
                    AyBy = A2B2;
                    Rxx = T3433;
                    Rxy = T34;
                    Ryx = T43;
                    Ryy = T3444;
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a CalException carrying the full exception text.
                throw new CalException("Exception occurred in CalMTRL4.init_Quad: " + e.ToString());
            }
        }

        #region properties
        /// <summary>
        /// Length of the thru. PerformThruUpdate sets it from the T12 model's LENGTH parameter, and
        /// Perform1P2PThruUpdate turns it into phase factors.
        /// </summary>
        public double ThruLength
        {
            get { return m_ThruLength; }
            set { m_ThruLength = value; }
        }

        #endregion

        #region init, initCommon, and initCommon2
        /// <summary>
        /// NPorts is set before initCommon because the row count and the per-port layout are sized
        /// from it. m_AllData and m_Freq are cleared, and unlike the channel overload, no FREQ data
        /// is stored here.
        /// </summary>
        public override void init(int npts, int nPorts)
        {
            NPoints = npts;
            NAppPoints = npts;
            NPorts = nPorts;
            m_AllData = null;
            m_Freq = null;
            initCommon(npts);
        }

        /// <summary>
        /// Same as the two-argument overload, with the port count fixed at 4.
        /// </summary>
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
        /// Derives the point count and frequency list from the channel, sets up the row layout,
        /// then stores the list under FREQ. The channel is kept in ChannelAccessPoint, through
        /// which the later cal calls read subset settings.
        /// </summary>
        public override void init(IChannelAccessPoint channelAccessPoint)
        {
            try
            {
                NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                NAppPoints = NPoints;
                NPorts = 4;

                m_AllData = null;

                double[] tempFreq = null;
                ChannelAccessPoint = channelAccessPoint;
                // Digitizer profiling mode replaces the application point count with the display
                // count and takes the frequencies straight from the profiling list.
                if (channelAccessPoint.IsCProfileDigitizerMode == true)
                {
                    NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    tempFreq = new double[NPoints];
                    tempFreq = channelAccessPoint.GetCProfilingFreqList().ToArray();
                }
                else if (channelAccessPoint.CwMode.IsCwOn == true && channelAccessPoint.IsCwDigitizerApp == false)
                {
                    // CW mode outside the digitizer app collapses the sweep to a single point at
                    // the CW frequency, overriding the application point count.
                    NPoints = 1;
                    tempFreq = new double[NPoints];
                    for (int i = 0; i < NPoints; i++)
                    {
                        tempFreq[i] = channelAccessPoint.CwMode.CwFrequency;
                    }

                }
                else
                {
                    // A power sweep repeats the one frequency at PwrSwpFreqIndex for every point.
                    // Any other sweep maps each point through FrequencyIndexes into FrequencyList.
                    tempFreq = new double[NPoints];
                    if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.Power)
                    {
                        for (int i = 0; i < NPoints; i++)
                        {
                            tempFreq[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < NPoints; i++)
                        {
                            tempFreq[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                        }
                    }

                }
                // FREQ is stored only after initCommon has called base.setupData with the final
                // NPoints.
                m_Freq = null;
                initCommon(NPoints);
                DataIn("FREQ", tempFreq);
            }
            catch (CalException)
            {
                // CalExceptions pass through unchanged. Other exceptions are wrapped with only
                // their Message.
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.init: " + e.Message);
            }
        }

        
        /// <summary>
        /// Numbers the 50 fixed rows, then adds the per-port and per-pair rows to get NStandards,
        /// which sets how much data the base class lays out. It also resets thru lengths, methods,
        /// reference planes and true-thru flags for all six pairs, so calling it again discards
        /// earlier per-pair settings.
        /// </summary>
        protected override void initCommon(int npts)
        {
            try
            {
                // Rows are numbered in declaration order. initCommon2 starts counting per-port
                // rows at R2444 + 1, so R2444 must stay the last fixed row.
                int index = 0;
                T11 = index++;
                T12 = index++;
                T21 = index++;
                T22 = index++;
                A1B1 = index++;
                A2B2 = index++;
                T1311 = index++;
                T13 = index++;
                T31 = index++;
                T1333 = index++;
                T13A1B1 = index++;
                T13A3B3 = index++;
                T1411 = index++;
                T14 = index++;
                T41 = index++;
                T1444 = index++;
                T14A1B1 = index++;
                T14A4B4 = index++;
                T2322 = index++;
                T23 = index++;
                T32 = index++;
                T2333 = index++;
                T23A2B2 = index++;
                T23A3B3 = index++;
                T2422 = index++;
                T24 = index++;
                T42 = index++;
                T2444 = index++;
                T24A2B2 = index++;
                T24A4B4 = index++;
                T3433 = index++;
                T34 = index++;
                T43 = index++;
                T3444 = index++;
                R1311 = index++;
                R13 = index++;
                R31 = index++;
                R1333 = index++;
                R1411 = index++;
                R14 = index++;
                R41 = index++;
                R1444 = index++;
                R2322 = index++;
                R23 = index++;
                R32 = index++;
                R2333 = index++;
                R2422 = index++;
                R24 = index++;
                R42 = index++;
                R2444 = index++;
                // 50 fixed rows: five sets of six, one set of four for 3-4, and four R-named sets
                // of four.
                NStandards = index;

                int indexToAdd = NStandards;
                // Each port adds three rows: open, short and match. With NPorts = 4 there are 6
                // port pairs, each adding two X rows and 10 rows per determination line, so
                // NStandards = 50 + 12 + 12 + 60 × NUM_DETERMINATION_LINES.
                indexToAdd += NPorts * 3; // open, short, and match
                int lineCounter = 0;
                // Summing i - 1 for i = 2..NPorts counts unordered port pairs, n(n-1)/2; for 4
                // ports this is 1 + 2 + 3 = 6.
                for (int i = 2; i <= NPorts; i++)
                {
                    lineCounter += i - 1;
                }
                indexToAdd += lineCounter * 2; //for midport connections
                indexToAdd += lineCounter * numDeviceArraysPerLine * (int)MTEnum.LineNum.NUM_DETERMINATION_LINES;
                NStandards = indexToAdd;

                // setup all the input variables
                // and their associated aliases
                base.setupData();
                Rotate_init();
                ADET = new FloatComplexMatrix(4, 4);
                ADET1 = new FloatComplexMatrix(3, 3);
                //this is so we can support multiple thrus
                myThruPorts.Clear();
                // Per-pair defaults for all six pairs: zero thru length, SOLT method, reference
                // plane at the port and no true thru. Each collection is cleared first, so a
                // repeated init starts from the same state.
                myThruLength.Clear();
                myThruLength.Add(MTEnum.CalPort.CAL_PORT_12, 0.0);
                myThruLength.Add(MTEnum.CalPort.CAL_PORT_13, 0.0);
                myThruLength.Add(MTEnum.CalPort.CAL_PORT_14, 0.0);
                myThruLength.Add(MTEnum.CalPort.CAL_PORT_23, 0.0);
                myThruLength.Add(MTEnum.CalPort.CAL_PORT_24, 0.0);
                myThruLength.Add(MTEnum.CalPort.CAL_PORT_34, 0.0);

                myCalPorts.Clear();
                myCalTypes.Clear();
                // Each pair is registered with the SOLT method. PerformThruCals later reads
                // PortCalMethod per pair to choose between the SOLT, Type and complex-model thru
                // routines.
                addPortMethod(MTEnum.CalPort.CAL_PORT_12, MTEnum.CalMethod.SOLT);
                addPortMethod(MTEnum.CalPort.CAL_PORT_13, MTEnum.CalMethod.SOLT);
                addPortMethod(MTEnum.CalPort.CAL_PORT_14, MTEnum.CalMethod.SOLT);
                addPortMethod(MTEnum.CalPort.CAL_PORT_23, MTEnum.CalMethod.SOLT);
                addPortMethod(MTEnum.CalPort.CAL_PORT_24, MTEnum.CalMethod.SOLT);
                addPortMethod(MTEnum.CalPort.CAL_PORT_34, MTEnum.CalMethod.SOLT);
                // Perform_Quad_Cal_2port copies the pair's entry into RefPlane before solving.
                myRefPlane.Clear();
                myRefPlane.Add(MTEnum.CalPort.CAL_PORT_12, MTEnum.LRXRefPlaneLocation.Port);
                myRefPlane.Add(MTEnum.CalPort.CAL_PORT_13, MTEnum.LRXRefPlaneLocation.Port);
                myRefPlane.Add(MTEnum.CalPort.CAL_PORT_14, MTEnum.LRXRefPlaneLocation.Port);
                myRefPlane.Add(MTEnum.CalPort.CAL_PORT_23, MTEnum.LRXRefPlaneLocation.Port);
                myRefPlane.Add(MTEnum.CalPort.CAL_PORT_24, MTEnum.LRXRefPlaneLocation.Port);
                myRefPlane.Add(MTEnum.CalPort.CAL_PORT_34, MTEnum.LRXRefPlaneLocation.Port);
                myTrueThru.Clear();
                myTrueThru.Add(MTEnum.CalPort.CAL_PORT_12, false);
                myTrueThru.Add(MTEnum.CalPort.CAL_PORT_13, false);
                myTrueThru.Add(MTEnum.CalPort.CAL_PORT_14, false);
                myTrueThru.Add(MTEnum.CalPort.CAL_PORT_23, false);
                myTrueThru.Add(MTEnum.CalPort.CAL_PORT_24, false);
                myTrueThru.Add(MTEnum.CalPort.CAL_PORT_34, false);
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.initCommon: " + e.ToString());
            }
        }

        /// <summary>
        /// Runs once the raw data exists. It takes the first NStandards × npts values of m_AllData
        /// as the raw standards and creates the models. It then publishes every row under a name in
        /// m_HashTable and, for each block, the starting row number as a string in m_aliasTable.
        /// Setup_12TCal_MTRL parses these numbers, so the counting here must follow initCommon's
        /// layout exactly.
        /// </summary>
        protected override void initCommon2(int npts)
        {
            try
            {
                // NMath Range is inclusive at both ends, so 0..NStandards*npts - 1 holds exactly
                // NStandards rows of npts points.
                m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];
                // Models are created before the data names. setupStandardsModels fills
                // ModelHashTable, which is a separate table from m_HashTable.
                setupStandardsModels();

                #region loadHash
                m_HashTable.Add("T11", sData[T11]);
                m_HashTable.Add("T12", sData[T12]);
                m_HashTable.Add("T21", sData[T21]);
                m_HashTable.Add("T22", sData[T22]);
                m_HashTable.Add("A1B1", sData[A1B1]);
                m_HashTable.Add("A2B2", sData[A2B2]);

                m_HashTable.Add("T1311", sData[T1311]);
                m_HashTable.Add("T13", sData[T13]);
                m_HashTable.Add("T31", sData[T31]);
                m_HashTable.Add("T1333", sData[T1333]);
                m_HashTable.Add("T13A1B1", sData[T13A1B1]);
                m_HashTable.Add("T13A3B3", sData[T13A3B3]);
                m_HashTable.Add("T1411", sData[T1411]);
                m_HashTable.Add("T14", sData[T14]);
                m_HashTable.Add("T41", sData[T41]);
                m_HashTable.Add("T1444", sData[T1444]);
                m_HashTable.Add("T14A1B1", sData[T14A1B1]);
                m_HashTable.Add("T14A4B4", sData[T14A4B4]);
                m_HashTable.Add("T2322", sData[T2322]);
                m_HashTable.Add("T23", sData[T23]);
                m_HashTable.Add("T32", sData[T32]);
                m_HashTable.Add("T2333", sData[T2333]);
                m_HashTable.Add("T23A2B2", sData[T23A2B2]);
                m_HashTable.Add("T23A3B3", sData[T23A3B3]);
                m_HashTable.Add("T2422", sData[T2422]);
                m_HashTable.Add("T24", sData[T24]);
                m_HashTable.Add("T42", sData[T42]);
                m_HashTable.Add("T2444", sData[T2444]);
                m_HashTable.Add("T24A2B2", sData[T24A2B2]);
                m_HashTable.Add("T24A4B4", sData[T24A4B4]);
                m_HashTable.Add("T3433", sData[T3433]);
                m_HashTable.Add("T34", sData[T34]);
                m_HashTable.Add("T43", sData[T43]);
                m_HashTable.Add("T3444", sData[T3444]);
                m_HashTable.Add("R1311", sData[R1311]);
                m_HashTable.Add("R13", sData[R13]);
                m_HashTable.Add("R31", sData[R31]);
                m_HashTable.Add("R1333", sData[R1333]);
                m_HashTable.Add("R1411", sData[R1411]);
                m_HashTable.Add("R14", sData[R14]);
                m_HashTable.Add("R41", sData[R41]);
                m_HashTable.Add("R1444", sData[R1444]);
                m_HashTable.Add("R2322", sData[R2322]);
                m_HashTable.Add("R23", sData[R23]);
                m_HashTable.Add("R32", sData[R32]);
                m_HashTable.Add("R2333", sData[R2333]);
                m_HashTable.Add("R2422", sData[R2422]);
                m_HashTable.Add("R24", sData[R24]);
                m_HashTable.Add("R42", sData[R42]);
                m_HashTable.Add("R2444", sData[R2444]);

                // Per-port rows start immediately after the 50 fixed rows, at 50.
                int counter = R2444;
                counter += 1;
                // Three rows per port: port 1 gets O1 at 50, S1 at 51 and MTRLMatchPort1 at 52,
                // and port 2 starts at 53. For four ports the counter ends at 62.
                for (int i = 1; i <= NPorts; i++)
                {
                    m_aliasTable.Add("O" + i.ToString() + "_base", counter.ToString());
                    m_HashTable.Add("O" + i.ToString(), sData[counter]);
                    counter += 1;
                    m_aliasTable.Add("S" + i.ToString() + "_base", counter.ToString());
                    m_HashTable.Add("S" + i.ToString(), sData[counter]);
                    counter += 1;
                    m_aliasTable.Add("MTRLMatchPort" + i.ToString() + "_base", counter.ToString());
                    m_HashTable.Add("MTRLMatchPort" + i.ToString(), sData[counter]);
                    counter += 1;
                }
                for (int i = 2; i <= NPorts; i++)
                {
                    for (int j = 1; j <= i - 1; j++)
                    {
                        m_aliasTable.Add("X" + i.ToString() + j.ToString() + "_base", counter.ToString());
                        m_HashTable.Add("X" + i.ToString() + j.ToString(), sData[counter]);
                        counter += 1;
                        m_aliasTable.Add("X" + j.ToString() + i.ToString() + "_base", counter.ToString());
                        m_HashTable.Add("X" + j.ToString() + i.ToString(), sData[counter]);
                        counter += 1;
                        // iii counts lines from 1 to build the names, independent of the enum's
                        // numeric values. Only the first row of each block gets a _base alias, and
                        // Setup_12TCal_MTRL counts up from it.
                        int iii = 0;
                        for (MTEnum.LineNum ii = MTEnum.LineNum.LINE_1; ii < MTEnum.LineNum.NUM_DETERMINATION_LINES; ii++)
                        {
                            iii++;
                            string matchLineName = "MTRLLine" + iii.ToString();
                            m_aliasTable.Add(matchLineName + "Path" + j.ToString() + i.ToString() + "_base",counter.ToString());
                            m_HashTable.Add(matchLineName + "Path" + j.ToString() + i.ToString() + "_11",sData[counter]);
                            counter++;
                            m_HashTable.Add(matchLineName + "Path" + j.ToString() + i.ToString() + "_12",sData[counter]);
                            counter++;
                            m_HashTable.Add(matchLineName + "Path" + j.ToString() + i.ToString() + "_21",sData[counter]);
                            counter++;
                            m_HashTable.Add(matchLineName + "Path" + j.ToString() + i.ToString() + "_22",sData[counter]);
                            counter++;
                            m_HashTable.Add(matchLineName + "Path" + j.ToString() + i.ToString() + "_A1B1",sData[counter]);
                            counter++;
                            m_HashTable.Add(matchLineName + "Path" + j.ToString() + i.ToString() + "_A2B2",sData[counter]);
                            counter++;
                            // The four reciprocal rows follow the six line rows directly and get
                            // their own _base alias.
                            string recipLineName = "MTRLLine" + iii.ToString() + "Reciprocal";
                            m_aliasTable.Add(recipLineName + "Path" + j.ToString() + i.ToString() + "_base", counter.ToString());
                            m_HashTable.Add(recipLineName + "Path" + j.ToString() + i.ToString() + "_R11", sData[counter]);
                            counter++;
                            m_HashTable.Add(recipLineName + "Path" + j.ToString() + i.ToString() + "_R12", sData[counter]);
                            counter++;
                            m_HashTable.Add(recipLineName + "Path" + j.ToString() + i.ToString() + "_R21", sData[counter]);
                            counter++;
                            m_HashTable.Add(recipLineName + "Path" + j.ToString() + i.ToString() + "_R22", sData[counter]);
                            counter++;
                        }
                    }
                }
                #endregion
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.initCommon2: " + e.ToString());
            }
        }

        #endregion

        #region setup Standard Models
        /// <summary>
        /// Creates one standard model per modelled item and registers it by name in ModelHashTable:
        /// 24 thrus for the T-named rows, an open, short and fixed load for each port, and a Line
        /// model for each determination line of each pair. Ratio rows, R-named rows and reciprocal
        /// line rows get no model. GetCalStandardModel and GetCalStandardModelParam find models by
        /// these names.
        /// </summary>
        private void setupStandardsModels()
        {
            try
            {
                CalDeviceFactory currentFactory = new CalDeviceFactory();
                // Array capacity is 24 thrus, three slots per port and ten per pair; for four
                // ports that is 24 + 12 + 60 = 96.
                int indexToAdd = 24;
                indexToAdd += NPorts * 3; //3 devices per port
                int lineCounter = 0;
                for (int i = 2; i <= NPorts; i++)
                {
                    lineCounter += i - 1;
                }
                indexToAdd += lineCounter * 10; //10 terms per determination line

                m_calStandardModel = new CalStandardModel[indexToAdd];
                int cntr = 0;
                //Thrus
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                // Model names match the data names in initCommon2 exactly, which is how a model is
                // paired with its measured row.
                ModelHashTable.Add("T11", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T12", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T21", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T22", m_calStandardModel[cntr]);
                cntr++;

                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T1311", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T13", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T31", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T1333", m_calStandardModel[cntr]);
                cntr++;

                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T1411", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T14", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T41", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T1444", m_calStandardModel[cntr]);
                cntr++;

                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T2322", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T23", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T32", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T2333", m_calStandardModel[cntr]);
                cntr++;

                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T2422", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T24", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T42", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T2444", m_calStandardModel[cntr]);
                cntr++;

                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T3433", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T34", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T43", m_calStandardModel[cntr]);
                cntr++;
                m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Thru, NPoints);
                ModelHashTable.Add("T3444", m_calStandardModel[cntr]);
                cntr++;
                //One Port Devices
                for (int i = 1; i <= NPorts; i++)
                {
                    // The open is stored as O{n}, the short as S{n} and the fixed load as
                    // MTRLMatchPort{n}, the names the reflect and match lookups use.
                    m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Open, NPoints);
                    ModelHashTable.Add("O" + i.ToString(), m_calStandardModel[cntr]);
                    cntr++;
                    m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Short, NPoints);
                    ModelHashTable.Add("S" + i.ToString(), m_calStandardModel[cntr]);
                    cntr++;
                    m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
                    ModelHashTable.Add("MTRLMatchPort" + i.ToString(), m_calStandardModel[cntr]);
                    cntr++;
                }

                // midpoint standards
                for (int i = 2; i <= NPorts; i++)
                {
                    for (int j = 1; j <= i - 1; j++)
                    {
                        int isolnoffset = 0;
                        for (MTEnum.LineNum ii = MTEnum.LineNum.LINE_1; ii < MTEnum.LineNum.NUM_DETERMINATION_LINES; ii++)
                        {
                            isolnoffset++;
                            // Line names put the low port first, MTRLLine{n}Path{j}{i}.
                            // Setup_12TCal_MTRL reads LENGTH and the model vector under this same
                            // name.
                            m_calStandardModel[cntr] = currentFactory.orderCalDevice(CalStandard.Line, NPoints);
                            ModelHashTable.Add("MTRLLine" + isolnoffset.ToString() + "Path" + j.ToString() + i.ToString(), m_calStandardModel[cntr]);
                            cntr++;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Only the Message of the failure is kept in the CalException.
                throw new CalException("Exception occurred in CalMTRL4.setupStandardsModels: " + e.Message);
            }
        }
        #endregion

        #region rf_12_term_correction_quad

        /// <summary>
        /// Applies the current pair's terms to raw data in place, for points srtindex through
        /// srtindex + npoints - 1. Each point takes its terms from OCX column m_freqMap[i], so raw
        /// points and calibration points can differ. Raw reflections are offset and scaled by their
        /// slots, and transmissions are scaled. The four corrected values are ratios of
        /// calculate_determinant2x2 results over the shared d. a11..d22 are inherited scratch
        /// fields, so this overwrites them.
        /// </summary>
        protected override void rf_12_term_correction_q(int srtindex, int npoints)
        {
            int indcorr = 0;
            for (int i = srtindex, endi = srtindex + npoints; i < endi; i++)
            {
                indcorr = m_freqMap[i];
                // With isolation on, the EXxy and EXyx slots are subtracted from the raw
                // transmissions before scaling. The other branch is identical except that it skips
                // that subtraction.
                if (IncludeIsolation)
                {
                    a11 = (Sxxr[i] - OCX[EDx][indcorr]) / OCX[ETxx][indcorr];
                    a12 = (Sxyr[i] - OCX[EXxy][indcorr]) / OCX[ETxy][indcorr];
                    a21 = (Syxr[i] - OCX[EXyx][indcorr]) / OCX[ETyx][indcorr];
                    a22 = (Syyr[i] - OCX[EDy][indcorr]) / OCX[ETyy][indcorr];
                    // b11 and b22 add 1 to the scaled reflections times their EP*S slots, and b12
                    // and b21 cross the scaled transmissions with the load slots. d is built from
                    // this b block, and each d11..d22 swaps one of its rows for an a row.
                    b11 = a11 * OCX[EPxS][indcorr] + 1;
                    b12 = OCX[EPxL][indcorr] * a12;
                    b21 = OCX[EPyL][indcorr] * a21;
                    b22 = a22 * OCX[EPyS][indcorr] + 1;
                    d = calculate_determinant2x2(b11, b12, b21, b22);
                    d11 = calculate_determinant2x2(a11, a12, b21, b22);
                    d12 = calculate_determinant2x2(b11, b12, a11, a12);
                    d21 = calculate_determinant2x2(a21, a22, b21, b22);
                    d22 = calculate_determinant2x2(b11, b12, a21, a22);
                    Sxxc[i] = d11 / d;
                    Sxyc[i] = d12 / d;
                    Syxc[i] = d21 / d;
                    Syyc[i] = d22 / d;
                }
                else
                {
                    a11 = (Sxxr[i] - OCX[EDx][indcorr]) / OCX[ETxx][indcorr];
                    a12 = Sxyr[i] / OCX[ETxy][indcorr];
                    a21 = Syxr[i] / OCX[ETyx][indcorr];
                    a22 = (Syyr[i] - OCX[EDy][indcorr]) / OCX[ETyy][indcorr];
                    b11 = a11 * OCX[EPxS][indcorr] + 1;
                    b12 = OCX[EPxL][indcorr] * a12;
                    b21 = OCX[EPyL][indcorr] * a21;
                    b22 = a22 * OCX[EPyS][indcorr] + 1;
                    d = calculate_determinant2x2(b11, b12, b21, b22);
                    d11 = calculate_determinant2x2(a11, a12, b21, b22);
                    d12 = calculate_determinant2x2(b11, b12, a11, a12);
                    d21 = calculate_determinant2x2(a21, a22, b21, b22);
                    d22 = calculate_determinant2x2(b11, b12, a21, a22);
                    Sxxc[i] = d11 / d;
                    Sxyc[i] = d12 / d;
                    Syxc[i] = d21 / d;
                    Syyc[i] = d22 / d;
                }
            }
        }
        #endregion

        #region Isolation

        /// <summary>
        /// Fills the isolation slots for all six pairs in turn. PerformCal runs this after
        /// Perform_Quad_Cal for CAL40.
        /// </summary>
        private void Perform_Quad_Isolation()
        {
            PerformIsolationQuad(MTEnum.CalPort.CAL_PORT_12);
            PerformIsolationQuad(MTEnum.CalPort.CAL_PORT_13);
            PerformIsolationQuad(MTEnum.CalPort.CAL_PORT_14);
            PerformIsolationQuad(MTEnum.CalPort.CAL_PORT_23);
            PerformIsolationQuad(MTEnum.CalPort.CAL_PORT_24);
            PerformIsolationQuad(MTEnum.CalPort.CAL_PORT_34);
        }

        /// <summary>
        /// Quad-port Isolation
        /// </summary>
        protected void PerformIsolationQuad(MTEnum.CalPort mPort)
        {
            //full 4 port
            init_Quad_Isol(mPort);
            // init_Quad_Isol has set strX21/strX12 and the EXyx/EXxy slots for the pair. The
            // stored X rows (X31 and X13 for pair 1-3) are then copied point by point from double
            // into the float OCX slots. Only these two slots change.
            DoubleComplexVector data1 = (DoubleComplexVector)DataOut(strX21);
            DoubleComplexVector data2 = (DoubleComplexVector)DataOut(strX12);
            // Indexed by point rather than through m_freqMap, so the X rows must hold NPoints
            // values.
            for (int i = 0; i < NPoints; i++)
            {
                OCX[EXyx][i] = new FloatComplex(data1[i].Real, data1[i].Imag);
                OCX[EXxy][i] = new FloatComplex(data2[i].Real, data2[i].Imag);
            }

        }

        /// <summary>
        /// Sets only the isolation slot numbers and X names, using the values init_Quad gives each
        /// pair, so the other per-pair fields stay as they were. An unknown pair leaves everything
        /// unchanged.
        /// </summary>
        private void init_Quad_Isol(MTEnum.CalPort thisPort)
        {
            if (thisPort == MTEnum.CalPort.CAL_PORT_12)
            {
                EXxy = 11;
                EXyx = 5;
                strX12 = "X12";
                strX21 = "X21";
            }
            else if (thisPort == MTEnum.CalPort.CAL_PORT_13)
            {

                EXxy = 22;
                EXyx = 20;
                strX12 = "X13";
                strX21 = "X31";
            }
            else if (thisPort == MTEnum.CalPort.CAL_PORT_14)
            {
                EXxy = 34;
                EXyx = 37;
                strX12 = "X14";
                strX21 = "X41";
            }
            else if (thisPort == MTEnum.CalPort.CAL_PORT_23)
            {
                EXxy = 23;
                EXyx = 21;
                strX12 = "X23";
                strX21 = "X32";
            }
            else if (thisPort == MTEnum.CalPort.CAL_PORT_24)
            {
                EXxy = 35;
                EXyx = 38;
                strX12 = "X24";
                strX21 = "X42";
            }
            else if (thisPort == MTEnum.CalPort.CAL_PORT_34)
            {
                EXxy = 36;
                EXyx = 39;
                strX12 = "X34";
                strX21 = "X43";
            }
        }
        /// <summary>
        /// Standard 2-port Isolation
        /// </summary>
        protected void PerformIsolation()
        {
            // Fixed slots 5 and 11 are the EXyx and EXxy numbers init_Quad gives pair 1-2, so this
            // is the ports 1-2 form of PerformIsolationQuad.
            DoubleComplexVector data1 = (DoubleComplexVector)DataOut("X21");
            DoubleComplexVector data2 = (DoubleComplexVector)DataOut("X12");
            for (int i = 0; i < NPoints; i++)
            {
                OCX[5][i] = new FloatComplex(data1[i].Real, data1[i].Imag);
                OCX[11][i] = new FloatComplex(data2[i].Real, data2[i].Imag);
            }

        }

        #endregion

        #region MTRL Cal Functions
        /// <summary>
        /// Resets the subset to CAL_NUM_1, adjusts frequencies and refreshes myCalTypes from the
        /// channel. It then solves the pairs ErrorModel calls for and copies OCX out with
        /// copyOCXtoMTQuad. CAL13, CAL15 and CAL19 solve nothing but still reach the copy. Every
        /// exception leaves as a CalException with only its Message, and the flag is cleared in
        /// finally.
        /// </summary>
        public override void PerformCal()
        {
            isPerformingLRXTRXMTRLCal = true;    //this flag is used to signal that the current calibration for a LRX-TRX
            //analysis pass should behave normally and complete its operation....any other time according to the legacy coding
            //the values returned would be the default values, i.e. d(0) = 1, g(0) = eps, etc. 
            try
            {
                myCalNum = MTEnum.CalNum.CAL_NUM_1;
                // Runs before any pair is solved. Perform_12TCal_MTRL reads GetAdjustFreqNowForLRX
                // and GetAdjustFreqNow for its phase constants.
                AdjustFreqNowForLRX();
                if (ChannelAccessPoint != null)
                {
                    // The keys of this dictionary are the pairs that CAL42 solves.
                    myCalTypes = (Dictionary<MTEnum.CalPort, MTEnum.CalType>)ChannelAccessPoint.TrCalibrator.CalLists;
                }

                switch (ErrorModel)
                {
                    // CAL40 solves the two subset pairs, derives the rest through thrus in
                    // Perform_Quad_Cal, then fills isolation for all six pairs.
                    case MTEnum.CalType.CAL40:
                        Perform_Quad_Cal(); //deal with setup of port corrections
                        Perform_Quad_Isolation(); //set port isolations per model
                        break;
                    case MTEnum.CalType.CAL42:
                        // Each pair in myCalTypes is solved on its own, together with its
                        // isolation. A pair uses subset 2's settings only when it equals subset
                        // 2's PortSelection. For example, with subset 2 on CAL_PORT_34, pair 3-4
                        // uses CAL_NUM_2 and every other listed pair uses CAL_NUM_1.
                        myCalPorts = new List<MTEnum.CalPort>(myCalTypes.Keys);
                        for (int i = 0; i < myCalPorts.Count; i++)
                        {
                            myCalNum = MTEnum.CalNum.CAL_NUM_1;
                            if (myCalPorts[i] == (MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.MTRLParams.MTRLSubSetCollections[MTEnum.CalNum.CAL_NUM_2].PortSelection)
                            {
                                myCalNum = MTEnum.CalNum.CAL_NUM_2;
                            }
                            CalPort = myCalPorts[i];
                            Perform_Quad_Cal_2port(myCalPorts[i]);
                            PerformIsolationQuad(myCalPorts[i]);
                            // Solved pairs are dropped from myThruPorts, which PerformThruUpdate
                            // copies for CAL42.
                            myThruPorts.Remove(myCalPorts[i]);
                        }
                        break;
                    case MTEnum.CalType.CAL24:
                        // CAL24 solves only subset 1's pair, or pair 1-4 when there is no channel.
                        myCalNum = MTEnum.CalNum.CAL_NUM_1;
                        if (ChannelAccessPoint != null)
                        {
                            CalPort = (MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.MTRLParams.MTRLSubSetCollections[myCalNum].PortSelection;
                        }
                        else
                        {
                            CalPort = MTEnum.CalPort.CAL_PORT_14; //for testing w/o UI
                        }
                        Perform_Quad_Cal_2port(CalPort);
                        PerformIsolationQuad(CalPort);
                        break;
                    //these are places holders for possible other MTRL error Models like the ME7808C
                    case MTEnum.CalType.CAL13:
                        break;
                    case MTEnum.CalType.CAL15:
                        break;
                    case MTEnum.CalType.CAL19:
                        break;
                }
                // Runs after every branch, including the empty ones.
                copyOCXtoMTQuad();
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in PerformCal of CalMTRL4: " + e.Message);
            }
            finally
            {
                isPerformingLRXTRXMTRLCal = false;
            }
        }

        /// <summary>
        /// Solves subset 1's pair and subset 2's pair with the line method, then hands every term
        /// still on the not-done list to PerformThruCals. After each pair, the four ErrorTerms that
        /// init_Quad set for it come off the not-done list, and its two transmission terms go onto
        /// the done list. The thru stage therefore only derives what the two pairs did not cover.
        /// </summary>
        private void Perform_Quad_Cal()
        {
            try
            {
                //Note: removing terms is dependent upon each individual port set up, so we need a list of ports
                List<MTEnum.ErrorTerms> calcAndDecryptNow = Load_Calc_Derive_Terms(CalPort);
                // doneTerms starts empty. PerformThruCals checks it to decide which missing
                // transmission terms can be chained through a third port.
                List<MTEnum.ErrorTerms> doneTerms = new List<MTEnum.ErrorTerms>();

                // Subset 1's PortSelection picks the first pair; without a channel the pair is
                // 1-4.
                myCalNum = MTEnum.CalNum.CAL_NUM_1;
                if (ChannelAccessPoint != null)
                {
                    CalPort = (MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.MTRLParams.MTRLSubSetCollections[myCalNum].PortSelection;
                }
                else
                {
                    CalPort = MTEnum.CalPort.CAL_PORT_14; //for testing w/o UI
                }
                Perform_Quad_Cal_2port(CalPort);
                // The enum fields read here were just set by init_Quad inside
                // Perform_Quad_Cal_2port, so this must follow that call. For pair 1-4 it removes
                // EXR, ESR2, EXF2 and ESF3, and marks EXF2 and ESF3 done.
                calcAndDecryptNow.Remove(enumLMx);
                calcAndDecryptNow.Remove(enumLMy);
                calcAndDecryptNow.Remove(enumyx);
                doneTerms.Add(enumyx);
                calcAndDecryptNow.Remove(enumxy);
                doneTerms.Add(enumxy);

                // Subset 2's pair, or 2-3 without a channel. The same list bookkeeping follows,
                // and PerformThruCals then runs on whatever is left.
                myCalNum = MTEnum.CalNum.CAL_NUM_2;
                if (ChannelAccessPoint != null)
                {
                    CalPort = (MTEnum.CalPort)ChannelAccessPoint.TrCalibrator.MTRLParams.MTRLSubSetCollections[myCalNum].PortSelection;
                }
                else
                {
                    CalPort = MTEnum.CalPort.CAL_PORT_23;
                }
                //even on force calculate the port values will need to be recalculated
                Perform_Quad_Cal_2port(CalPort);
                calcAndDecryptNow.Remove(enumLMx);
                calcAndDecryptNow.Remove(enumLMy);
                calcAndDecryptNow.Remove(enumyx);
                doneTerms.Add(enumyx);
                calcAndDecryptNow.Remove(enumxy);
                doneTerms.Add(enumxy);
                //force perform thru cals
                PerformThruCals(calcAndDecryptNow, doneTerms);
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in Perform_Quad_Cal of CalMTRL4: " + e.ToString());
            }
        }

        /// <summary>
        /// Order matters here. init_Quad sets the pair's indices and names, RefPlane takes the
        /// pair's stored location, and Setup_12TCal_MTRL reads the subset settings and row numbers
        /// for xxport and yyport. Only then does Perform_12TCal_MTRL write the pair's OCX slots.
        /// Failures are wrapped with the full exception text.
        /// </summary>
        private void Perform_Quad_Cal_2port(MTEnum.CalPort myPort)
        {
            try
            {
                init_Quad(myPort);
                RefPlane = myRefPlane[myPort];
                Setup_12TCal_MTRL();
                Perform_12TCal_MTRL();
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in Perform_Quad_Cal_2port of CalMTRL4: " + e.ToString());
            }
        }

        /// <summary>
        /// Copies the active subset's settings, chosen by myCalNum, into the static fields. It then
        /// resolves every sData row the solver needs for the pair set by init_Quad, by parsing base
        /// row numbers from m_aliasTable and counting up from them. A missing alias throws and is
        /// wrapped as a CalException.
        /// </summary>
        protected virtual void Setup_12TCal_MTRL()
        {
            try
            {
                // myCalNum picks which subset's settings apply to this pair.
                IMTRLSubSet thisSubSet = ChannelAccessPoint.TrCalibrator.MTRLParams.MTRLSubSetCollections[myCalNum];
                MTRLNumLines = thisSubSet.NumLines;
                // Only SHORT_USE selects the short; any other reflection type uses the open.
                if (thisSubSet.ReflectComponent.ReflectionTypetoUse.Equals(MTEnum.LRXReflectionTypeUse.SHORT_USE))
                {
                    MTRLShortLike = true;
                }
                else
                {
                    MTRLShortLike = false;
                }
                MTRLUseMatch = thisSubSet.UseMatch;
                MTRLMatchElectricalLineDelta = thisSubSet.MatchModel.ElectricalLineDelta;
                MTRLApplyWeights = thisSubSet.OptimalLength;
                MTRLEnforcedPassivity = thisSubSet.ReflectComponent.EnforcedPassivity;
                // Only Ends turns on the reference-plane factors; any other location leaves them
                // off.
                if (thisSubSet.RefPlaneLocation.Equals(MTEnum.LRXRefPlaneLocation.Ends))
                {
                    MTRLRefPlaneEnds = true;
                }
                else
                {
                    MTRLRefPlaneEnds = false;
                }

                string xx = xxport.ToString();
                string yy = yyport.ToString();

                // Base rows of the open, short and match on each port of the pair. For pair 1-3,
                // O1_base gives 50 and O3_base gives 56.
                Ox = int.Parse(m_aliasTable["O" + xx + "_base"]);
                Oy = int.Parse(m_aliasTable["O" + yy + "_base"]);

                Sx = int.Parse(m_aliasTable["S" + xx + "_base"]);
                Sy = int.Parse(m_aliasTable["S" + yy + "_base"]);

                Mx = int.Parse(m_aliasTable["MTRLMatchPort" + xx + "_base"]);
                My = int.Parse(m_aliasTable["MTRLMatchPort" + yy + "_base"]);

                int mCntr = 0;
                // For each line, the six line rows and the four reciprocal rows are consecutive
                // from their _base, so atmp and btmp step by one row per array.
                for(MTEnum.LineNum mNum = MTEnum.LineNum.LINE_1; mNum < MTEnum.LineNum.NUM_DETERMINATION_LINES; mNum++)
                {
                    mCntr++;
                    int index = (int)mNum;
                    string matchLineName = "MTRLLine" + mCntr.ToString();
                    int atmp = int.Parse(m_aliasTable[matchLineName + "Path" + xx + yy + "_base"]);
                    LineX_11[index] = atmp++;
                    LineX_12[index] = atmp++;
                    LineX_21[index] = atmp++;
                    LineX_22[index] = atmp++;
                    LineX_A1B1[index] = atmp++;
                    LineX_A2B2[index] = atmp++;
                    //THings we can look up now:
                    string recipLineName = "MTRLLine" + mCntr.ToString() + "Reciprocal";
                    int btmp = int.Parse(m_aliasTable[recipLineName + "Path" + xx + yy + "_base"]);
                    LineX_Rxx[index] = btmp++;
                    LineX_Rxy[index] = btmp++;
                    LineX_Ryx[index] = btmp++;
                    LineX_Ryy[index] = btmp++;
                    // Length and model vector come from the line model of the same name,
                    // registered in setupStandardsModels.
                    LengthLineX[index] = GetCalStandardModelParam(matchLineName + "Path" + xx + yy, "LENGTH");
                    GLLineX[index] = GetCalStandardModel(matchLineName + "Path" + xx + yy);
                }
                
                // Match models for ports x and y, used only by the match branch.
                rm = (DoubleComplexVector)GetCalStandardModel("MTRLMatchPort" + xx);
                xm = (DoubleComplexVector)GetCalStandardModel("MTRLMatchPort" + yy);
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.Setup_12TCal_MTRL: " + e.Message);
            }
        }

        /// <summary>
        /// Solves the pair's OCX slots point by point from the line, reflect, match and
        /// reciprocal-line data. It removes switch ratios from each line and turns the lines into
        /// T-matrices. It picks as reference the line best separated in phase, estimates the
        /// propagation constant by a weighted fit, and averages eigenvector estimates of the x and
        /// y terms with inverse-covariance weights. The reflect then fixes square-root signs. An
        /// optional match step replaces the EDx..ETyy values, and the reciprocal line gives the
        /// load and transmission slots.
        /// </summary>
        protected virtual void Perform_12TCal_MTRL()
        {
            try
            {
                // thresholds
                double feps_test = 1e-6;
                // LimitFEPS replaces any value whose magnitude is below the threshold with
                // (threshold, 0); a denominator of 3e-7 + 4e-7i, magnitude 5e-7, becomes 1e-6. The
                // smaller 1e-8 bound guards the tracking and transmission values written to OCX.
                double feps_mag_test = 1e-8;

                DoubleComplex zero = new DoubleComplex(0, 0);
                DoubleComplex one = new DoubleComplex(1, 0);

                // per point scaling of the reflect estimates (used for enforced passivity)
                DoubleComplexVector reflScaleX = new DoubleComplexVector(NPoints, one);
                // Both start at 1, so a single pass is unaffected. They enter only the
                // denominators of gamma_star_calc1 and gamma_star_calc2, which feed only the sign
                // tests.
                DoubleComplexVector reflScaleY = new DoubleComplexVector(NPoints, one);

                string xx = xxport.ToString();
                DoubleComplexVector rm_calc, xm_calc;
                DoubleVector beta_calc;
                DoubleComplexVector phase_calc;
                double starSign, Ls;

                // A short-like reflect uses the S rows and model with starSign -1 and parameter
                // LS. Otherwise the O rows and model are used, with +1 and LO. rm_calc and xm_calc
                // are the reflect as measured on ports x and y.
                if (MTRLShortLike)
                {
                    beta_calc = GetCalBetaModel("S" + xx, true);
                    phase_calc = (DoubleComplexVector)GetCalPhaseModel("S" + xx, true);
                    rm_calc = (DoubleComplexVector)sData[Sx];
                    xm_calc = (DoubleComplexVector)sData[Sy];
                    starSign = -1.0;
                    Ls = GetCalStandardModelParam("S" + xx, "LS");
                }
                else
                {
                    beta_calc = GetCalBetaModel("O" + xx, true);
                    phase_calc = (DoubleComplexVector)GetCalPhaseModel("O" + xx, true);
                    rm_calc = (DoubleComplexVector)sData[Ox];
                    xm_calc = (DoubleComplexVector)sData[Oy];
                    starSign = 1.0;
                    Ls = GetCalStandardModelParam("O" + xx, "LO");
                }

                // convert degree to radians:
                double lambda = MTRLMatchElectricalLineDelta * Math.PI / 180;

                // weights is a row of ones used for summing. Iek_real is ones plus identity, so
                // for three lines it is [[2,1],[1,2]], the assumed covariance in the
                // propagation-constant fit. lambda is the match threshold in radians; 20 degrees
                // gives about 0.349.
                DoubleComplexMatrix weights = new DoubleComplexMatrix(1, MTRLNumLines - 1, one);
                DoubleComplexMatrix Ar = new DoubleComplexMatrix(MTRLNumLines - 1, MTRLNumLines - 1, one);
                DoubleComplexMatrix ar = DoubleComplexMatrix.Identity(MTRLNumLines - 1);
                DoubleComplexMatrix Iek_real = Ar + ar;
                bool forceIterationOneMorePass = false;
                if (MTRLEnforcedPassivity)
                {
                    forceIterationOneMorePass = true;
                }

                DoubleComplexVector gamma = new DoubleComplexVector(NPoints);
                DoubleVector freq = GetAdjustFreqNowForLRX();
                DoubleVector freqNow = GetAdjustFreqNow();
                DoubleComplexVector w = new DoubleComplexVector(NPoints);
                DoubleComplexVector w_o = new DoubleComplexVector(NPoints);
                for (int mm = 0; mm < NPoints; mm++)
                {
                    // w uses GetAdjustFreqNow and w_o the LRX-adjusted frequency, each
                    // j·2πf/Light_Speed. gamma[mm] = starSign·exp(w_o·L0)·exp(-2·w·Ls) is the
                    // expected reflect, and its unit phasor later decides square-root signs.
                    w[mm] = new DoubleComplex(0, 2.0 * Math.PI * freqNow[mm] / Light_Speed);
                    w_o[mm] = new DoubleComplex(0, 2.0 * Math.PI * freq[mm] / Light_Speed);
                    gamma[mm] = starSign * NMathFunctions.Exp(w_o[mm] * LengthLineX[0]) * NMathFunctions.Exp(-2.0 * w[mm] * Ls);
                }

                // with enforced passivity the first pass only collects the reflect scaling,
                // the second pass computes the error terms
                for (int i = 0; i < NPoints || forceIterationOneMorePass; i++)
                {
                    // At the end of the first pass under enforced passivity, i restarts at 0 and
                    // the flag clears, so the loop stops after the second pass. Each scale vector
                    // is divided by its largest magnitude only when that magnitude exceeds 1. A
                    // largest |reflScaleX| of 2.5 divides every entry by 2.5, while 0.8 leaves the
                    // vector alone.
                    if (forceIterationOneMorePass && i == NPoints)
                    {
                        i = 0;
                        forceIterationOneMorePass = false;
                        double maxval = NMathFunctions.MaxAbsValue(reflScaleX);
                        if (maxval > 1.0)
                        {
                            reflScaleX /= (DoubleComplex)maxval;
                        }
                        maxval = NMathFunctions.MaxAbsValue(reflScaleY);
                        if (maxval > 1.0)
                        {
                            reflScaleY /= (DoubleComplex)maxval;
                        }
                    }

                    // Per-point values. matchXi and matchYi are the match standards measured on
                    // ports x and y.
                    DoubleComplex w_oi = w_o[i];
                    DoubleComplex rmi = rm_calc[i];
                    DoubleComplex xmi = xm_calc[i];
                    DoubleComplex matchXi = (DoubleComplex)sData[Mx][i];
                    DoubleComplex matchYi = (DoubleComplex)sData[My][i];
                    // loop thru the lines:
                    List<DoubleComplexMatrix> Tilde = new List<DoubleComplexMatrix>();
                    List<DoubleComplexMatrix> TildeReal = new List<DoubleComplexMatrix>();
                    List<DoubleComplexMatrix> Star = new List<DoubleComplexMatrix>();
                    List<DoubleComplexMatrix> StarReal = new List<DoubleComplexMatrix>();
                    // Lines are read from indices 0 to MTRLNumLines - 1 of the LineX tables.
                    // Tilde, Star and StarReal keep the same order, so a list index equals a line
                    // index.
                    for (int jj = 0; jj < MTRLNumLines; jj++)
                    {
                        // Get j-th "line" standard(set of 4 parameters)
                        DoubleComplex p_11 = (DoubleComplex)sData[LineX_11[jj]][i];
                        DoubleComplex p_12 = (DoubleComplex)sData[LineX_12[jj]][i];
                        DoubleComplex p_21 = (DoubleComplex)sData[LineX_21[jj]][i];
                        DoubleComplex p_22 = (DoubleComplex)sData[LineX_22[jj]][i];
                        DoubleComplex x_11 = (DoubleComplex)sData[LineX_A1B1[jj]][i];
                        DoubleComplex x_22 = (DoubleComplex)sData[LineX_A2B2[jj]][i];

                        // remove the switch terms from the line measurement
                        DoubleComplexMatrix T = new DoubleComplexMatrix(2, 2);
                        // Removes the switch ratios x_11 and x_22 from the four measured line
                        // values. Each corrected term is its measured value less a cross product,
                        // divided by 1 - p21·p12·x22·x11, and that divisor is floored by
                        // LimitFEPS.
                        DoubleComplex temp1 = p_21 * x_22;
                        DoubleComplex temp2 = p_12 * x_11;
                        DoubleComplex det = one - p_21 * p_12 * x_22 * x_11;
                        det = LimitFEPS(feps_test, det);
                        T[0, 0] = (p_11 - p_12 * temp1) / det;
                        T[0, 1] = (p_12 - p_11 * temp2) / det;
                        T[1, 0] = (p_21 - p_22 * temp1) / det;
                        T[1, 1] = (p_22 - p_21 * temp2) / det;
                        Tilde.Add(T);
                        // TildeReal holds the same switch-corrected matrix as Tilde.
                        DoubleComplexMatrix T_Real = T;

                        DoubleComplex S_11 = T_Real[0, 0];
                        DoubleComplex S_12 = T_Real[0, 1];
                        DoubleComplex S_21 = T_Real[1, 0];
                        DoubleComplex S_22 = T_Real[1, 1];
                        TildeReal.Add(T_Real);

                        // "T-Matrix format" of j-th line standard:
                        DoubleComplexMatrix Tout = new DoubleComplexMatrix(2, 2);
                        // Converts S to cascading form with S21 in every denominator: [[-(S11·S22
                        // - S12·S21)/S21, S11/S21], [-S22/S21, 1/S21]].
                        Tout[0, 0] = (S_12 * S_21 - S_11 * S_22) / S_21;
                        Tout[0, 1] = S_11 / S_21;
                        Tout[1, 0] = -S_22 / S_21;
                        Tout[1, 1] = one / S_21;
                        Star.Add(Tout);

                        // reverse direction T-Matrix
                        DoubleComplexMatrix Star_Real = new DoubleComplexMatrix(2, 2);
                        // The same conversion with the ports swapped and S12 in the denominators,
                        // used for the y-side estimates.
                        Star_Real[0, 0] = (S_21 * S_12 - S_22 * S_11) / S_12;
                        Star_Real[0, 1] = S_22 / S_12;
                        Star_Real[1, 0] = -S_11 / S_12;
                        Star_Real[1, 1] = one / S_12;
                        StarReal.Add(Star_Real);
                    }

                    // smallest phase separation of each line against all others
                    List<double> length_array = new List<double>();
                    // For each line, finds the smallest phase separation from any other line. With
                    // w_oi = jβ, |e^{-jβΔ} - e^{jβΔ}|/2 = |sin βΔ|, and asin folds this into
                    // 0..π/2, which is also the starting value. Example: βΔ = 30 degrees gives
                    // asin(0.5) = π/6.
                    for (int jj = 0; jj < MTRLNumLines; jj++)
                    {
                        double alambda_m = Math.PI / 2.0;
                        for (int ii = 0; ii < MTRLNumLines; ii++)
                        {
                            if (jj != ii)
                            {
                                double delta_length = LengthLineX[jj] - LengthLineX[ii];
                                DoubleComplex vreal = NMathFunctions.Exp(-w_oi * delta_length) - NMathFunctions.Exp(w_oi * delta_length);
                                double alambda_jj = Math.Asin(NMathFunctions.Abs(vreal / 2.0));
                                if (alambda_jj < alambda_m)
                                {
                                    alambda_m = alambda_jj;
                                }
                            }
                        }

                        length_array.Add(alambda_m);
                    }

                    double max_length = 0.0;
                    int max_length_index = 0;
                    for (int jjj = 0; jjj < MTRLNumLines; jjj++)
                    {
                        if (length_array[jjj] > max_length)
                        {
                            max_length = length_array[jjj];
                            max_length_index = jjj;
                        }
                    }
                    double chbar_j = max_length;

                    // Delta length window array
                    List<double> Lm_window_array = new List<double>();
                    List<double> Lm_Array = new List<double>();
                    List<int> non_minDex = new List<int>();
                    List<int> minDex = new List<int>();
                    // Every other line goes into non_minDex with its length offset from the
                    // reference (negative for shorter lines) and its own length. minDex gets only
                    // the reference, so non_minDex has MTRLNumLines - 1 entries.
                    for (int ll = 0; ll < MTRLNumLines; ll++)
                    {
                        if (ll != max_length_index)
                        {
                            double m_window_length = (LengthLineX[ll] - LengthLineX[max_length_index]);
                            Lm_window_array.Add(m_window_length);
                            double m_length = (LengthLineX[ll]);
                            Lm_Array.Add(m_length);
                            non_minDex.Add(ll);
                        }
                        else
                        {
                            minDex.Add(ll);
                        }
                    }

                    // estimate the propagation constant from the eigenvalues of each line pair
                    DoubleMatrix lengthDeltas = new DoubleMatrix(non_minDex.Count, 1, 0.0);
                    // One row per non-reference line: lengthDeltas holds -Δ and sTilde the
                    // matching unwrapped log of the eigenvalue estimate, so the fit solves sTilde
                    // ≈ γ·lengthDeltas.
                    DoubleComplexMatrix sTilde = new DoubleComplexMatrix(non_minDex.Count, 1, zero);
                    DoubleComplexMatrix T_max_length_index = Star[minDex[0]];
                    for (int jjj = 0; jjj < non_minDex.Count; jjj++)
                    {
                        DoubleComplexMatrix Tjj = Star[non_minDex[jjj]];
                        // Tjj·inv(Tref) has eigenvalues near e^{∓γΔ}. Their order from the
                        // decomposition is not fixed, hence the four candidate tests below.
                        DoubleComplexMatrix A_T = NMathFunctions.Product(Tjj, myMatrixInverse(T_max_length_index));
                        DoubleComplexEigDecomp eigDecomp = new DoubleComplexEigDecomp(A_T);
                        DoubleComplex a_11 = eigDecomp.EigenValue(0);
                        DoubleComplex a_12 = eigDecomp.EigenValue(1);
                        double delta_length = Lm_window_array[jjj];

                        // b_1 averages the two eigenvalue estimates of one exponential. n_x1
                        // rounds the phase mismatch against w_oi·Δ to whole turns, so the log
                        // lands on the expected branch. length_flag is the relative gap between
                        // the resulting imaginary part and that of w_oi; 0 means a perfect phase
                        // match.
                        DoubleComplex b_1 = (a_11 + one / a_12) / 2.0;
                        double n_x1 = Math.Round(NMathFunctions.Imag(w_oi * delta_length + NMathFunctions.Log(b_1)) / (2.0 * Math.PI));
                        DoubleComplex n_x2 = new DoubleComplex(0, 2.0 * Math.PI * n_x1);
                        DoubleComplex length_correction = (-NMathFunctions.Log(b_1) + n_x2) / delta_length;
                        double length_flag = Math.Abs(NMathFunctions.Imag(length_correction - w_oi)) / Math.Abs(NMathFunctions.Imag(w_oi));

                        DoubleComplex b_2 = (a_12 + one / a_11) / 2.0;
                        double n_y1 = Math.Round(-NMathFunctions.Imag(w_oi * delta_length - NMathFunctions.Log(b_2)) / (2.0 * Math.PI));
                        DoubleComplex n_y2 = new DoubleComplex(0, 2.0 * Math.PI * n_y1);
                        DoubleComplex length_correction_test2 = (NMathFunctions.Log(b_2) - n_y2) / delta_length;
                        double length_flag_test2 = Math.Abs(NMathFunctions.Imag(length_correction_test2 - w_oi)) / Math.Abs(NMathFunctions.Imag(w_oi));

                        DoubleComplex b_3 = (a_12 + one / a_11) / 2.0;
                        double n_x1_test3 = Math.Round(NMathFunctions.Imag(w_oi * delta_length + NMathFunctions.Log(b_3)) / (2.0 * Math.PI));
                        DoubleComplex n_x2_test3 = new DoubleComplex(0, 2.0 * Math.PI * n_x1_test3);
                        DoubleComplex length_correction_test3 = (-NMathFunctions.Log(b_3) + n_x2_test3) / delta_length;
                        double length_flag_test3 = Math.Abs(NMathFunctions.Imag(length_correction_test3 - w_oi)) / Math.Abs(NMathFunctions.Imag(w_oi));

                        DoubleComplex b_4 = (a_11 + one / a_12) / 2.0;
                        double n_y1_test4 = Math.Round(-NMathFunctions.Imag(w_oi * delta_length - NMathFunctions.Log(b_4)) / (2.0 * Math.PI));
                        DoubleComplex n_y2_test4 = new DoubleComplex(0, 2.0 * Math.PI * n_y1_test4);
                        DoubleComplex length_correction_test4 = (NMathFunctions.Log(b_4) - n_y2_test4) / delta_length;
                        double length_flag_test4 = Math.Abs(NMathFunctions.Imag(length_correction_test4 - w_oi)) / Math.Abs(NMathFunctions.Imag(w_oi));

                        lengthDeltas[jjj, 0] = -delta_length;

                        // Ordering 1 (flags 1 and 2) or ordering 2 (flags 3 and 4) wins outright
                        // when its summed flags are at most 0.3 times the other's. Failing that,
                        // the ordering whose correction has a non-negative real part wins if the
                        // other's is negative. Otherwise the smaller flag sum wins. Example: sums
                        // of 0.02 and 0.5 pick term1, since 0.02 ≤ 0.15.
                        DoubleComplex s_tilde_term1 = NMathFunctions.Log(b_1) - n_x2;
                        DoubleComplex s_tilde_term2 = NMathFunctions.Log(b_3) - n_x2_test3;

                        //Pick the eigenvalue ordering that best fits the expected phase
                        if (length_flag + length_flag_test2 <= 0.3 * (length_flag_test3 + length_flag_test4))
                        {
                            sTilde[jjj, 0] = s_tilde_term1;
                        }
                        else if (length_flag_test3 + length_flag_test4 <= 0.3 * (length_flag + length_flag_test2))
                        {
                            sTilde[jjj, 0] = s_tilde_term2;
                        }
                        else if (NMathFunctions.Real(length_correction + length_correction_test2) >= 0.0 && NMathFunctions.Real(length_correction_test3 + length_correction_test4) < 0.0)
                        {
                            sTilde[jjj, 0] = s_tilde_term1;
                        }
                        else if (NMathFunctions.Real(length_correction + length_correction_test2) < 0.0 && NMathFunctions.Real(length_correction_test3 + length_correction_test4) >= 0.0)
                        {
                            sTilde[jjj, 0] = s_tilde_term2;
                        }
                        else if (length_flag + length_flag_test2 <= length_flag_test3 + length_flag_test4)
                        {
                            sTilde[jjj, 0] = s_tilde_term1;
                        }
                        else
                        {
                            sTilde[jjj, 0] = s_tilde_term2;
                        }
                    }

                    // weighted least squares solution for the propagation constant
                    DoubleComplexMatrix pinvLengths = (DoubleComplexMatrix)NMathFunctions.PseudoInverse(lengthDeltas);
                    // A generalized least-squares fit for the single γ. projection spans
                    // lengthDeltas, and complement projects onto everything outside it. The
                    // correction removes the part of sTilde that Iek_real's correlation ties to
                    // that complement before pinv(lengthDeltas) is applied. With an identity
                    // covariance the result reduces to the ordinary fit,
                    // pinv(lengthDeltas)·sTilde.
                    DoubleComplexMatrix projection = NMathFunctions.Product((DoubleComplexMatrix)lengthDeltas, pinvLengths);
                    DoubleComplexMatrix complement = ar - projection;
                    DoubleComplexMatrix weightedInverse = NMathFunctions.PseudoInverse(NMathFunctions.Product(NMathFunctions.Product(complement, Iek_real), complement));
                    DoubleComplexMatrix correction = NMathFunctions.Product(NMathFunctions.Product(Iek_real, complement), weightedInverse);
                    correction = NMathFunctions.Product(NMathFunctions.Product(correction, complement), sTilde);
                    DoubleComplexMatrix gammaSolution = NMathFunctions.Product(pinvLengths, sTilde - correction);
                    DoubleComplex gamma_est = gammaSolution[0, 0];
                    // Only the real part is clamped, to ±500; the imaginary part is kept.
                    double gammaLimit = 500.0;
                    if (NMathFunctions.Real(gamma_est) > gammaLimit)
                    {
                        gamma_est.Real = gammaLimit;
                    }
                    else if (NMathFunctions.Real(gamma_est) < -gammaLimit)
                    {
                        gamma_est.Real = -gammaLimit;
                    }

                    // directivity and match estimates from each line pair
                    DoubleComplexMatrix dirXEst = new DoubleComplexMatrix(non_minDex.Count, 1);
                    // For each non-reference line, x-side estimates come from the Star ratio and
                    // y-side estimates from the StarReal ratio. EstimateLineTerms picks the
                    // eigenvector ratios nearest the phase expected from the offset Δ.
                    DoubleComplexMatrix matchXEst = new DoubleComplexMatrix(non_minDex.Count, 1);
                    DoubleComplexMatrix dirYEst = new DoubleComplexMatrix(non_minDex.Count, 1);
                    DoubleComplexMatrix matchYEst = new DoubleComplexMatrix(non_minDex.Count, 1);
                    DoubleComplexMatrix lineWeights = DoubleComplexMatrix.Identity(non_minDex.Count);
                    for (int jjj = 0; jjj < non_minDex.Count; jjj++)
                    {
                        DoubleComplex phaseArg = w_oi * Lm_window_array[jjj];
                        DoubleComplex dirTerm, matchTerm;

                        DoubleComplexMatrix starRatio = NMathFunctions.Product(Star[non_minDex[jjj]], myMatrixInverse(Star[minDex[0]]));
                        // The ratio is scaled by this line's S21 and the reference's S12; the
                        // reverse ratio below uses the opposite pair.
                        starRatio = TildeReal[non_minDex[jjj]][1, 0] * TildeReal[minDex[0]][0, 1] * starRatio;
                        EstimateLineTerms(starRatio, phaseArg, out dirTerm, out matchTerm);
                        dirXEst[jjj, 0] = dirTerm;
                        matchXEst[jjj, 0] = matchTerm;

                        DoubleComplexMatrix starRealRatio = NMathFunctions.Product(StarReal[non_minDex[jjj]], myMatrixInverse(StarReal[minDex[0]]));
                        starRealRatio = TildeReal[non_minDex[jjj]][0, 1] * TildeReal[minDex[0]][1, 0] * starRealRatio;
                        EstimateLineTerms(starRealRatio, phaseArg, out dirTerm, out matchTerm);
                        dirYEst[jjj, 0] = dirTerm;
                        matchYEst[jjj, 0] = matchTerm;

                        // The weight |sin(|γ·Δ|)| is near 1 when |γΔ| ≈ π/2 and near 0 as it
                        // approaches a multiple of π, where the two lines differ little in phase.
                        lineWeights[jjj, jjj] = (DoubleComplex)Math.Abs(Math.Sin(NMathFunctions.Abs(gamma_est * Lm_window_array[jjj])));
                    }

                    // Magnitude of the reference line's exponential, |e^{-γ·Lref}|; it equals 1
                    // for a purely imaginary γ.
                    double LHS = NMathFunctions.Abs(NMathFunctions.Exp(-gamma_est * LengthLineX[minDex[0]]));
                    double LHS_sqrd = LHS * LHS;
                    // covariance matrices of the line estimates
                    DoubleComplexMatrix R11 = new DoubleComplexMatrix(non_minDex.Count, non_minDex.Count);
                    // R11 and R12 depend only on γ and the line lengths, not on measured data.
                    // Lower off-diagonal entries are conjugates of the same expression with the
                    // indices swapped, and every denominator is floored.
                    DoubleComplexMatrix R12 = new DoubleComplexMatrix(non_minDex.Count, non_minDex.Count);
                    for (int jjj = 0; jjj < non_minDex.Count; jjj++)
                    {
                        DoubleComplex expN_w_o = NMathFunctions.Exp(gamma_est * Lm_window_array[jjj]);
                        DoubleComplex expN_neg_w_o = NMathFunctions.Exp(-gamma_est * Lm_window_array[jjj]);
                        DoubleComplex exp_neg_w_o = NMathFunctions.Exp(-gamma_est * Lm_Array[jjj]);
                        DoubleComplex conj_exp_neg_w_o = NMathFunctions.Conj(expN_neg_w_o);
                        DoubleComplex conj_exp_neg_w_o_w_o = NMathFunctions.Conj(exp_neg_w_o);
                        for (int ii = 0; ii < non_minDex.Count; ii++)
                        {
                            DoubleComplex exp_w_o = NMathFunctions.Exp(gamma_est * Lm_window_array[ii]);
                            DoubleComplex exp_neg_w_o_ii = NMathFunctions.Exp(-gamma_est * Lm_window_array[ii]);
                            DoubleComplex exp_neg_w_o_w_o_ii = NMathFunctions.Exp(-gamma_est * Lm_Array[ii]);
                            DoubleComplex conj_exp_neg_w_o_ii = NMathFunctions.Conj(exp_neg_w_o_ii);
                            DoubleComplex conj_exp_neg_w_o_w_o_ii = NMathFunctions.Conj(exp_neg_w_o_w_o_ii);
                            DoubleComplex top_ii = expN_neg_w_o * conj_exp_neg_w_o_ii + exp_neg_w_o * conj_exp_neg_w_o_w_o_ii * LHS_sqrd;
                            DoubleComplex top_div_ii = exp_neg_w_o_ii * conj_exp_neg_w_o + exp_neg_w_o_w_o_ii * conj_exp_neg_w_o_w_o * LHS_sqrd;
                            DoubleComplex bottom_ii = (expN_neg_w_o - expN_w_o) * conj_exp_neg_w_o_ii - exp_w_o;
                            DoubleComplex bottom_div_ii = (exp_neg_w_o_ii - exp_w_o) * conj_exp_neg_w_o - expN_w_o;
                            bottom_ii = LimitFEPS(feps_test, bottom_ii);
                            bottom_div_ii = LimitFEPS(feps_test, bottom_div_ii);
                            if (jjj == ii)
                            {
                                // In the lossless case (all magnitudes 1, LHS = 1), both diagonals
                                // reduce to 4/(4·sin²(βΔ)). βΔ = 90 degrees gives 1 and 30 degrees
                                // gives 4, so poorly separated lines carry large variance.
                                DoubleComplex expN_w_o_jjj = (DoubleComplex)NMathFunctions.Abs(expN_neg_w_o);
                                DoubleComplex expN_w_o_jjj2 = expN_w_o_jjj * expN_w_o_jjj;
                                DoubleComplex X12_r = expN_w_o_jjj2 + 1.0 / expN_w_o_jjj2;
                                DoubleComplex exp_w_o_jjj = (DoubleComplex)(NMathFunctions.Abs(exp_neg_w_o) * LHS);
                                DoubleComplex exp_w_o_jjj2 = exp_w_o_jjj * exp_w_o_jjj;
                                DoubleComplex X21_r = X12_r + 2.0 * exp_w_o_jjj2;
                                DoubleComplex X11_r = X12_r + 2.0 / exp_w_o_jjj2;

                                DoubleComplex expN_w_o_r = (DoubleComplex)NMathFunctions.Abs(expN_neg_w_o - expN_w_o);
                                DoubleComplex expN_w_o2_r = expN_w_o_r * expN_w_o_r;
                                DoubleComplex b_1_r_denom = LimitFEPS(feps_test, expN_w_o2_r);

                                R11[jjj, ii] = X21_r / b_1_r_denom;
                                R12[jjj, ii] = X11_r / b_1_r_denom;
                            }
                            else if (jjj < ii) //Upper Triangular off-diagonal terms
                            {
                                DoubleComplex X12 = one / (expN_neg_w_o * conj_exp_neg_w_o_ii) + one / (exp_neg_w_o * conj_exp_neg_w_o_w_o_ii * LHS_sqrd);

                                R11[jjj, ii] = top_ii / bottom_ii;
                                R12[jjj, ii] = X12 / bottom_ii;
                            }
                            else //Lower Triangular off-diagonal terms
                            {
                                DoubleComplex X12 = one / (expN_neg_w_o * conj_exp_neg_w_o_ii) + one / (exp_neg_w_o * conj_exp_neg_w_o_w_o_ii * LHS_sqrd);

                                R11[jjj, ii] = NMathFunctions.Conj(top_div_ii / bottom_div_ii);
                                R12[jjj, ii] = NMathFunctions.Conj(X12 / bottom_div_ii);
                            }
                        }
                    }

                    // weighted averages of the directivity and match estimates
                    DoubleComplexMatrix InvR11 = myMatrixInverse(R11);
                    // Optionally scales the inverse covariance by the line weights before
                    // averaging.
                    if (MTRLApplyWeights)
                    {
                        InvR11 = NMathFunctions.Product(InvR11, lineWeights);
                    }
                    // Dividing by the total of all InvR11 entries makes the weights sum to 1.
                    // Example: InvR11 = diag(1, 0.25) gives A1 = (d1 + 0.25·d2)/1.25 = 0.8·d1 +
                    // 0.2·d2.
                    DoubleComplexVector invrowsum = NMathFunctions.Sum(InvR11);
                    DoubleComplex totalSum = NMathFunctions.Sum(invrowsum);
                    // A1 and Sa are the weighted x- and y-side directivity estimates, each 1×1,
                    // later written to the EDx and EDy slots.
                    DoubleComplexMatrix A1 = NMathFunctions.Product(NMathFunctions.Product(weights, InvR11), dirXEst) / totalSum;
                    DoubleComplexMatrix Sa = NMathFunctions.Product(NMathFunctions.Product(weights, InvR11), dirYEst) / totalSum;

                    DoubleComplexMatrix InvR12 = myMatrixInverse(R12);
                    if (MTRLApplyWeights)
                    {
                        InvR12 = NMathFunctions.Product(InvR12, lineWeights);
                    }
                    DoubleComplexVector invrowsum2 = NMathFunctions.Sum(InvR12);
                    DoubleComplex totalSum2 = NMathFunctions.Sum(invrowsum2);
                    // A2 and Sb apply the R12 weights to the match estimates.
                    DoubleComplexMatrix A2 = NMathFunctions.Product(NMathFunctions.Product(weights, InvR12), matchXEst) / totalSum2;
                    DoubleComplexMatrix Sb = NMathFunctions.Product(NMathFunctions.Product(weights, InvR12), matchYEst) / totalSum2;

                    DoubleComplex s11_m = TildeReal[0][0, 0];
                    DoubleComplex s12_m = TildeReal[0][0, 1];
                    DoubleComplex s21_m = TildeReal[0][1, 0];
                    DoubleComplex s22_m = TildeReal[0][1, 1];

                    DoubleComplex A1_x = A1[0, 0];
                    DoubleComplex Sa_x = Sa[0, 0];

                    DoubleComplex A2_x = A2[0, 0];
                    DoubleComplex Sb_x = Sb[0, 0];
                    DoubleComplex rstar_j1 = -(A1_x * Sa_x - A1_x * s22_m - Sa_x * s11_m + (s11_m * s22_m - s21_m * s12_m));

                    DoubleComplex rstarj1_denom = one - A2_x * s11_m - Sb_x * s22_m + A2_x * Sb_x * (s11_m * s22_m - s21_m * s12_m);
                    rstarj1_denom = LimitFEPS(feps_test, rstarj1_denom);

                    DoubleComplex rstar_j1_given_j2 = rstar_j1 / rstarj1_denom;

                    DoubleComplex rstar_j2 = (rmi - A1_x) * (one - xmi * Sb_x);
                    DoubleComplex rstarj2_denom = (one - rmi * A2_x) * (xmi - Sa_x);
                    rstarj2_denom = LimitFEPS(feps_test, rstarj2_denom);

                    DoubleComplex rstar_j2_given_j1 = rstar_j2 / rstarj2_denom;
                    double gamma_length = LengthLineX[0];
                    DoubleComplex testing123 = gamma[i] / NMathFunctions.Abs(gamma[i]);
                    // The square root leaves its sign open. The reflect computed with it is
                    // compared with the expected gamma[i]: two unit phasors more than √2 apart are
                    // over 90 degrees apart, and the sign flips. Example: expected at 0 degrees
                    // and computed at 180 gives a distance of 2, so the sign flips.
                    DoubleComplex rstar_j1j2_multiply = NMathFunctions.Sqrt(rstar_j1_given_j2 * rstar_j2_given_j1);
                    DoubleComplex gamma_star_calc1_denom = reflScaleX[i] * rstar_j1j2_multiply * (one - rmi * A2_x);
                    gamma_star_calc1_denom = LimitFEPS(feps_test, gamma_star_calc1_denom);
                    DoubleComplex gamma_star_calc1 = (rmi - A1_x) / gamma_star_calc1_denom;
                    if (NMathFunctions.Abs(testing123 - gamma_star_calc1 / NMathFunctions.Abs(gamma_star_calc1)) > Math.Sqrt(2.0))
                    {
                        rstar_j1j2_multiply = -rstar_j1j2_multiply;
                    }
                    DoubleComplex rstar_div = rstar_j2_given_j1;
                    rstar_div = LimitFEPS(feps_test, rstar_div);

                    // rstar_ratio, the y-side factor, is the x factor divided by
                    // rstar_j2_given_j1, with the same sign test against gamma[i] on port y.
                    DoubleComplex rstar_ratio = rstar_j1j2_multiply / rstar_div;
                    DoubleComplex gamma_star_calc2_denom = reflScaleY[i] * rstar_ratio * (one - xmi * Sb_x);
                    gamma_star_calc2_denom = LimitFEPS(feps_test, gamma_star_calc2_denom);
                    DoubleComplex gamma_star_calc2 = (xmi - Sa_x) / gamma_star_calc2_denom;
                    if (NMathFunctions.Abs(testing123 - gamma_star_calc2 / NMathFunctions.Abs(gamma_star_calc2)) > Math.Sqrt(2.0))
                    {
                        rstar_ratio = -rstar_ratio;
                    }

                    // On the first pass under enforced passivity, only the two denominators are
                    // stored as scale factors and OCX is not touched.
                    if (forceIterationOneMorePass == true)
                    {
                        reflScaleX[i] = gamma_star_calc1_denom;
                        reflScaleY[i] = gamma_star_calc2_denom;
                    }
                    else
                    {
                        // All four factors stay 1 unless the reference plane is at the ends.
                        DoubleComplex gamma_factor = one;
                        DoubleComplex betta_factor = one;
                        DoubleComplex beta_factor2 = one;
                        DoubleComplex beta_factor3 = one;

                        if (MTRLRefPlaneEnds == true)
                        {
                            FloatComplex fre = GLLineX[0][i];
                            DoubleComplex gamm = gamma_est * gamma_length;
                            DoubleComplex gamm_factor_complex = new DoubleComplex(fre.Real, gamm.Imag);
                            gamma_factor = NMathFunctions.Exp(gamm_factor_complex);

                            betta_factor = (DoubleComplex)NMathFunctions.Exp(fre);
                            beta_factor2 = (DoubleComplex)NMathFunctions.Exp(2f * fre);
                            beta_factor3 = (DoubleComplex)NMathFunctions.Exp(-2f * fre);
                        }
                        // Line-only terms: A1 and Sa go into EDx/EDy, -A2·r and -Sb·r' into
                        // EPxS/EPyS, and r·(1 - A1·A2) and r'·(1 - Sa·Sb) into ETxx/ETyy. Here r
                        // and r' are the sign-fixed factors, each term is times gamma_factor, and
                        // the last two are floored at 1e-8.
                        OCX[EDx][i] = new FloatComplex(A1_x.Real, A1_x.Imag);
                        OCX[EDy][i] = new FloatComplex(Sa_x.Real, Sa_x.Imag);
                        DoubleComplex calTerm = -A2_x * rstar_j1j2_multiply * gamma_factor;
                        OCX[EPxS][i] = new FloatComplex(calTerm.Real, calTerm.Imag);
                        calTerm = -Sb_x * rstar_ratio * gamma_factor;
                        OCX[EPyS][i] = new FloatComplex(calTerm.Real, calTerm.Imag);
                        calTerm = rstar_j1j2_multiply * (one - A1_x * A2_x) * gamma_factor;
                        calTerm = LimitFEPS(feps_mag_test, calTerm);
                        OCX[ETxx][i] = new FloatComplex(calTerm.Real, calTerm.Imag);
                        calTerm = rstar_ratio * (one - Sa_x * Sb_x) * gamma_factor;
                        calTerm = LimitFEPS(feps_mag_test, calTerm);
                        OCX[ETyy][i] = new FloatComplex(calTerm.Real, calTerm.Imag);

                        // Runs only when the best line separation is below the match delta. With a
                        // 20-degree delta (0.349 rad), chbar_j = 0.2 rad overwrites EDx, EPxS,
                        // ETxx, EDy, EPyS and ETyy, while chbar_j = 0.5 skips this block.
                        if (MTRLUseMatch == true && chbar_j < lambda)
                        {
                            DoubleComplex S11_Mo_c = Tilde[0][0, 0];
                            DoubleComplex S12_Mo_c = Tilde[0][0, 1];
                            DoubleComplex S21_Mo_c = Tilde[0][1, 0];
                            DoubleComplex S22_Mo_c = Tilde[0][1, 1];

                            DoubleComplexMatrix A_T_First = new DoubleComplexMatrix(2, 2);

                            A_T_First[0, 1] = S12_Mo_c - S11_Mo_c * S22_Mo_c / S21_Mo_c;
                            A_T_First[0, 0] = S11_Mo_c / S21_Mo_c;
                            A_T_First[1, 1] = -S22_Mo_c / S21_Mo_c;
                            A_T_First[1, 0] = one / S21_Mo_c;

                            // Each AT_ value combines a row of that box with the y-side match
                            // (P00, N00) or the y-side reflect (A11, A12).
                            DoubleComplex AT_P00 = A_T_First[1, 1] + A_T_First[1, 0] * matchYi;
                            DoubleComplex AT_N00 = A_T_First[0, 1] + A_T_First[0, 0] * matchYi;

                            DoubleComplex AT_A11 = A_T_First[1, 1] + A_T_First[1, 0] * xmi;
                            DoubleComplex AT_A12 = A_T_First[0, 1] + A_T_First[0, 0] * xmi;

                            DoubleComplex at_x11 = matchXi;
                            DoubleComplex at_y11 = rmi;

                            // jdel is j times the reflect model's beta at this point; edt rotates
                            // both match models by the line-0 length.
                            DoubleComplex jdel = new DoubleComplex(0, beta_calc[i]);

                            DoubleComplex edt = NMathFunctions.Exp(jdel * gamma_length);

                            DoubleComplex x_m = xm[i] * edt;
                            DoubleComplex r_m = rm[i] * edt;
                            // These are the coefficients of the quadratic d_a·e² + d_b·e + d_c = 0
                            // in ei_optimal, solved next with the + root first.
                            DoubleComplex d_a = AT_N00 * AT_A11 * r_m * x_m * at_y11 - AT_A12 * AT_P00 * at_y11 * r_m * x_m -
                                                AT_N00 * AT_A12 + AT_P00 * AT_A12 * at_y11 +
                                                AT_P00 * AT_A12 * r_m * x_m * at_x11 - AT_N00 * AT_A11 * r_m * x_m * at_x11 -
                                                at_x11 * at_y11 * AT_P00 * AT_A11 + AT_N00 * AT_A11 * at_x11;

                            DoubleComplex d_b = AT_N00 * AT_A12 * r_m + AT_N00 * AT_A12 * x_m -
                                                at_y11 * AT_N00 * AT_A11 * r_m - at_y11 * AT_N00 * AT_A11 * x_m +
                                                at_x11 * at_y11 * AT_P00 * AT_A11 * r_m + at_x11 * at_y11 * AT_P00 * AT_A11 * x_m -
                                                AT_P00 * AT_A12 * at_x11 * r_m - AT_P00 * AT_A12 * at_x11 * x_m;

                            DoubleComplex d_c = at_y11 * AT_P00 * AT_A12 * r_m * x_m - AT_N00 * AT_A12 * r_m * x_m -
                                                at_y11 * AT_P00 * AT_A12 + at_y11 * AT_N00 * AT_A11 +
                                                at_x11 * AT_N00 * AT_A11 * r_m * x_m - at_x11 * at_y11 * AT_P00 * AT_A11 * r_m * x_m -
                                                AT_N00 * AT_A11 * at_x11 + AT_P00 * AT_A12 * at_x11;

                            DoubleComplex ei_optimal = (-d_b + NMathFunctions.Sqrt(d_b * d_b - 4.0 * d_a * d_c)) / (2.0 * d_a);

                            // The + root is kept when starSign·phase model·e^{-jβL0}·root lies
                            // within 90 degrees of the positive real axis; otherwise the − root
                            // replaces it.
                            double angle = NMathFunctions.Arg(starSign * phase_calc[i] * NMathFunctions.Exp(-jdel * gamma_length) * ei_optimal);

                            if (Math.Abs(angle) > Math.PI / 2.0)
                            {
                                ei_optimal = (-d_b - NMathFunctions.Sqrt(d_b * d_b - 4.0 * d_a * d_c)) / (2.0 * d_a);
                            }

                            // solve for the corrected error box by Cramer's rule
                            DoubleComplexMatrix A_T_New = new DoubleComplexMatrix(2, 2);
                            // Cramer's rule on a 3×3 system with A_T_New[0,0] fixed at 1. Each
                            // remaining entry is det(M_system with one column
                            // replaced)/det(M_system). M_column is edited in place between the
                            // solves, so the statement order matters.
                            DoubleComplexMatrix M_system = new DoubleComplexMatrix(3, 3);
                            DoubleComplexMatrix M_column = new DoubleComplexMatrix(3, 3);
                            A_T_New[0, 0] = one;

                            M_system[0, 0] = one;
                            M_system[0, 1] = -at_y11 * ei_optimal;
                            M_system[0, 2] = -at_y11;
                            M_system[1, 0] = AT_P00 * x_m;
                            M_system[1, 1] = -AT_N00;
                            M_system[1, 2] = -AT_N00 * x_m;
                            M_system[2, 0] = AT_A11 * ei_optimal;
                            M_system[2, 1] = -AT_A12;
                            M_system[2, 2] = -AT_A12 * ei_optimal;

                            DoubleComplex determ = NMathFunctions.Determinant(M_system);

                            M_column[0, 0] = -ei_optimal;
                            M_column[0, 1] = -at_y11 * ei_optimal;
                            M_column[0, 2] = -at_y11;
                            M_column[1, 0] = -AT_P00;
                            M_column[1, 1] = -AT_N00;
                            M_column[1, 2] = -AT_N00 * x_m;
                            M_column[2, 0] = -AT_A11;
                            M_column[2, 1] = -AT_A12;
                            M_column[2, 2] = -AT_A12 * ei_optimal;

                            A_T_New[0, 1] = NMathFunctions.Determinant(M_column) / determ;

                            M_column[0, 0] = one;
                            M_column[0, 1] = -ei_optimal;
                            M_column[1, 0] = AT_P00 * x_m;
                            M_column[1, 1] = -AT_P00;
                            M_column[2, 0] = AT_A11 * ei_optimal;
                            M_column[2, 1] = -AT_A11;

                            A_T_New[1, 0] = NMathFunctions.Determinant(M_column) / determ;

                            M_column[0, 1] = -at_y11 * ei_optimal;
                            M_column[0, 2] = -ei_optimal;
                            M_column[1, 1] = -AT_N00;
                            M_column[1, 2] = -AT_P00;
                            M_column[2, 1] = -AT_A12;
                            M_column[2, 2] = -AT_A11;

                            A_T_New[1, 1] = NMathFunctions.Determinant(M_column) / determ;

                            // Port y's box is inv(A_T_First)·A_T_New.
                            DoubleComplexMatrix At_info = NMathFunctions.Product(myMatrixInverse(A_T_First), A_T_New);

                            // Port x terms from A_T_New: EDx = [0,1]/[1,1] and EPxS =
                            // -[1,0]/[1,1]·betta_factor. ETxx = ([0,0] -
                            // [1,0]·[0,1]/[1,1])/[1,1]·betta_factor, floored at 1e-8.
                            DoubleComplex k_x1 = one / A_T_New[1, 1];
                            DoubleComplex k_x2 = A_T_New[0, 0] - A_T_New[1, 0] * A_T_New[0, 1] / A_T_New[1, 1];
                            calTerm = A_T_New[0, 1] / A_T_New[1, 1];
                            OCX[EDx][i] = new FloatComplex(calTerm.Real, calTerm.Imag);
                            calTerm = -A_T_New[1, 0] / A_T_New[1, 1] * betta_factor;
                            OCX[EPxS][i] = new FloatComplex(calTerm.Real, calTerm.Imag);
                            calTerm = k_x1 * k_x2 * betta_factor;
                            calTerm = LimitFEPS(feps_mag_test, calTerm);
                            OCX[ETxx][i] = new FloatComplex(calTerm.Real, calTerm.Imag);
                            // Port y terms follow the same pattern with At_info[1,0] as divisor:
                            // EDy = [0,0]/[1,0] and EPyS = -[1,1]/[1,0]·betta_factor. ETyy =
                            // ([0,1] - [0,0]·[1,1]/[1,0])/[1,0]·betta_factor.
                            DoubleComplex k_y1 = one / At_info[1, 0];
                            DoubleComplex k_y2 = At_info[0, 1] - At_info[0, 0] * At_info[1, 1] / At_info[1, 0];
                            calTerm = At_info[0, 0] / At_info[1, 0];
                            OCX[EDy][i] = new FloatComplex(calTerm.Real, calTerm.Imag);
                            calTerm = -At_info[1, 1] / At_info[1, 0] * betta_factor;
                            OCX[EPyS][i] = new FloatComplex(calTerm.Real, calTerm.Imag);
                            calTerm = k_y2 * k_y1 * betta_factor;
                            calTerm = LimitFEPS(feps_mag_test, calTerm);
                            OCX[ETyy][i] = new FloatComplex(calTerm.Real, calTerm.Imag);
                        }

                        // load match and transmission terms from the reciprocal line
                        DoubleComplex Rxx_mr = (DoubleComplex)sData[LineX_Rxx[0]][i];
                        DoubleComplex Rxy_mr = (DoubleComplex)sData[LineX_Rxy[0]][i];
                        DoubleComplex Ryx_mr = (DoubleComplex)sData[LineX_Ryx[0]][i];
                        DoubleComplex Ryy_mr = (DoubleComplex)sData[LineX_Ryy[0]][i];

                        // Corrects the port-x reflection through the x slots, (Rxx - EDx)/(ETxx +
                        // (Rxx - EDx)·EPxS), times beta_factor2, and stores it in EPyL. Ryy
                        // through the y slots gives EPxL the same way.
                        DoubleComplex invertMe = (DoubleComplex)OCX[ETxx][i] + (Rxx_mr - (DoubleComplex)OCX[EDx][i]) * (DoubleComplex)OCX[EPxS][i];
                        invertMe = LimitFEPS(feps_test, invertMe);
                        DoubleComplex loadTerm = beta_factor2 * (Rxx_mr - (DoubleComplex)OCX[EDx][i]) / invertMe;
                        OCX[EPyL][i] = new FloatComplex(loadTerm.Real, loadTerm.Imag);
                        invertMe = (DoubleComplex)OCX[ETyy][i] + (Ryy_mr - (DoubleComplex)OCX[EDy][i]) * (DoubleComplex)OCX[EPyS][i];
                        invertMe = LimitFEPS(feps_test, invertMe);
                        loadTerm = beta_factor2 * (Ryy_mr - (DoubleComplex)OCX[EDy][i]) / invertMe;
                        OCX[EPxL][i] = new FloatComplex(loadTerm.Real, loadTerm.Imag);

                        // The transmission slots use the load slots just written, so they must
                        // follow them. ETyx = betta_factor·Ryx·(1 - EPxS·EPyL·beta_factor3), and
                        // ETxy likewise with EPxL·EPyS. Example: with no shift and EPxS·EPyL =
                        // 0.01, ETyx = 0.99·Ryx.
                        loadTerm = betta_factor * Ryx_mr * (one - (DoubleComplex)(OCX[EPxS][i] * OCX[EPyL][i]) * beta_factor3);
                        loadTerm = LimitFEPS(feps_mag_test, loadTerm);
                        OCX[ETyx][i] = new FloatComplex(loadTerm.Real, loadTerm.Imag);

                        loadTerm = betta_factor * Rxy_mr * (one - (DoubleComplex)(OCX[EPxL][i] * OCX[EPyS][i]) * beta_factor3);
                        loadTerm = LimitFEPS(feps_mag_test, loadTerm);
                        OCX[ETxy][i] = new FloatComplex(loadTerm.Real, loadTerm.Imag);
                    }
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.Perform_12TCal_MTRL: " + e.Message);
            }
        }

        // picks the eigenvector ratios closest to the expected line phase
        private static void EstimateLineTerms(DoubleComplexMatrix ratio, DoubleComplex phaseArg, out DoubleComplex firstTerm, out DoubleComplex secondTerm)
        {
            // Returns two ratios from the eigenvectors of a 2×2 ratio matrix. Eigenvalues come
            // from the closed-form quadratic, and each output has four eigenvector-ratio
            // candidates, two formulas per eigenvalue. The candidate nearest a phase-based guess
            // wins. That guess is the smaller-magnitude choice of r12/(e^{±phaseArg} - r11) for
            // the first output, and of r21/(e^{∓phaseArg} - r22) for the second.
            DoubleComplex r11 = ratio[0, 0];
            DoubleComplex r12 = ratio[0, 1];
            DoubleComplex r21 = ratio[1, 0];
            DoubleComplex r22 = ratio[1, 1];
            DoubleComplex root = NMathFunctions.Sqrt((r11 - r22) * (r11 - r22) + 4.0 * r21 * r12);
            DoubleComplex eig1 = 0.5 * (r11 + r22 + root);
            DoubleComplex eig2 = 0.5 * (r11 + r22 - root);

            DoubleComplex expPos = NMathFunctions.Exp(phaseArg);
            DoubleComplex expNeg = NMathFunctions.Exp(-phaseArg);
            DoubleComplex guessA = r12 / (expPos - r11);
            DoubleComplex guessB = r12 / (expNeg - r11);
            DoubleComplex firstGuess = NMathFunctions.Abs(guessA) < NMathFunctions.Abs(guessB) ? guessA : guessB;
            guessA = r21 / (expNeg - r22);
            guessB = r21 / (expPos - r22);
            DoubleComplex secondGuess = NMathFunctions.Abs(guessA) < NMathFunctions.Abs(guessB) ? guessA : guessB;

            DoubleComplexVector candidates = new DoubleComplexVector(4);
            // Candidates are stored as offsets from the guess so MinAbsIndex picks the nearest,
            // and adding the guess back restores the value. With guess 0.1 and candidates 0.12,
            // -0.3, 0.5 and 0.09, the offsets are 0.02, -0.4, 0.4 and -0.01, so 0.09 wins.
            candidates[0] = r12 / (eig1 - r11) - firstGuess;
            candidates[1] = (eig1 - r22) / r21 - firstGuess;
            candidates[2] = r12 / (eig2 - r11) - firstGuess;
            candidates[3] = (eig2 - r22) / r21 - firstGuess;
            firstTerm = candidates[NMathFunctions.MinAbsIndex(candidates)] + firstGuess;

            candidates = new DoubleComplexVector(4);
            // The second output lists eig2 candidates first, then eig1.
            candidates[0] = r21 / (eig2 - r22) - secondGuess;
            candidates[1] = (eig2 - r11) / r12 - secondGuess;
            candidates[2] = r21 / (eig1 - r22) - secondGuess;
            candidates[3] = (eig1 - r11) / r12 - secondGuess;
            secondTerm = candidates[NMathFunctions.MinAbsIndex(candidates)] + secondGuess;
        }

        /// <summary>
        /// When DJ_DEBUG is on, writes one line per point under a DJData folder: the frequency,
        /// then column 0 of that point's matrix. Any exception is swallowed.
        /// </summary>
        private void writeMTRLListRows( String param, List<DoubleMatrix> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    String filepath = "C:\\";
                    if (!System.IO.Directory.Exists(filepath + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(filepath + "DJData");
                    }
                    String path = filepath + "\\DJData\\";
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(path + param + ".txt");
                    for (int i = 0; i < NPoints; i++)
                    {
                        String ddd = String.Format("{0}", Freq[i]);
                        for (int j = 0; j < data[i].Rows; j++)
                            ddd += String.Format("\t{0}", data[i][j,0]);
                        writer.WriteLine(ddd);
                    }
                    writer.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same layout, with each complex entry written as a real column and an imaginary column.
        /// </summary>
        private void writeMTRLListRows(String param, List<DoubleComplexMatrix> data)
        {
            try
            {
                if (DJ_DEBUG)
                {
                    String filepath = "C:\\";
                    if (!System.IO.Directory.Exists(filepath + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(filepath + "DJData");
                    }
                    String path = filepath + "\\DJData\\";
                    System.IO.StreamWriter writer = new System.IO.StreamWriter( path + param + ".txt");
                    for (int i = 0; i < NPoints; i++)
                    {
                        String ddd = String.Format("{0}", Freq[i]);
                        for (int j = 0; j < data[i].Rows; j++)
                            ddd += String.Format("\t{0}\t{1}", data[i][j, 0].Real, data[i][j, 0].Imag);
                        writer.WriteLine(ddd);
                    }
                    writer.Close();
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Float overload of the magnitude floor. If anything throws, it returns the input
        /// unchanged.
        /// </summary>
        private FloatComplex LimitFEPS(double feps_test, FloatComplex data_in)
        {
            try
            {
                FloatComplex data_out = data_in;
                if (NMathFunctions.Abs(data_out) < feps_test)
                {
                    data_out = new FloatComplex(feps_test, 0);
                }
                return data_out;
            }
            catch
            {
                return data_in;
            }
        }

        /// <summary>
        /// Double overload: a value smaller in magnitude than feps_test becomes (feps_test, 0), so
        /// the phase of a tiny value is lost.
        /// </summary>
        private DoubleComplex LimitFEPS(double feps_test, DoubleComplex data_in)
        {
            try
            {
                DoubleComplex data_out = data_in;
                if (NMathFunctions.Abs(data_out) < feps_test)
                {
                    data_out = new DoubleComplex(feps_test, 0);
                }
                return data_out;
            }
            catch
            {
                return data_in;
            }
        }
        #endregion

        #region disable based upon error Model
        /// <summary>
        /// Only CAL24, CAL42, CAL13 and CAL40 are accepted; any other model makes the setter throw
        /// a CalException.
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
                if (value == MTEnum.CalType.CAL24 || value == MTEnum.CalType.CAL42 || value == MTEnum.CalType.CAL13
                    || value == MTEnum.CalType.CAL40)
                {
                    ;
                }
                else
                {
                    throw new CalException("MTRL4 does not support this Calibration Model");
                }
            }
        }
        #endregion

        #region ThruUpdate
        /// <summary>
        /// Loads the stored terms named OC1..OC40 into OCX via copyTermIn, pairing each with an
        /// ErrorTerms value. The first 12 pairs are always copied, and 28 more when there are four
        /// ports. PerformThruUpdate calls this first, so thru updates start from the saved terms.
        /// </summary>
        private void copyAllTermsIn()
        {
            copyTermIn("OC1", MTEnum.ErrorTerms.EDF);
            copyTermIn("OC2", MTEnum.ErrorTerms.ESF);
            copyTermIn("OC3", MTEnum.ErrorTerms.ERF);
            copyTermIn("OC4", MTEnum.ErrorTerms.ETF);
            copyTermIn("OC5", MTEnum.ErrorTerms.EXF);
            copyTermIn("OC6", MTEnum.ErrorTerms.ELF);

            copyTermIn("OC7", MTEnum.ErrorTerms.EDR);
            copyTermIn("OC8", MTEnum.ErrorTerms.ESR);
            copyTermIn("OC9", MTEnum.ErrorTerms.ERR);
            copyTermIn("OC10", MTEnum.ErrorTerms.ETR);
            copyTermIn("OC11", MTEnum.ErrorTerms.EXR);
            copyTermIn("OC12", MTEnum.ErrorTerms.ELR);
            if (NPorts == 4)
            {
                copyTermIn("OC13", MTEnum.ErrorTerms.EDF2);
                copyTermIn("OC20", MTEnum.ErrorTerms.EDR2);
                copyTermIn("OC18", MTEnum.ErrorTerms.EDF3);
                copyTermIn("OC25", MTEnum.ErrorTerms.EDR3);
                copyTermIn("OC34", MTEnum.ErrorTerms.EDF4);
                copyTermIn("OC32", MTEnum.ErrorTerms.EDR4);
                copyTermIn("OC19", MTEnum.ErrorTerms.ESF2);
                copyTermIn("OC33", MTEnum.ErrorTerms.ESR2);
                copyTermIn("OC16", MTEnum.ErrorTerms.ERF3);
                copyTermIn("OC23", MTEnum.ErrorTerms.ERR3);
                copyTermIn("OC26", MTEnum.ErrorTerms.ESF3);
                copyTermIn("OC35", MTEnum.ErrorTerms.ESR3);
                copyTermIn("OC17", MTEnum.ErrorTerms.ERF4);
                copyTermIn("OC24", MTEnum.ErrorTerms.ERR4);
                copyTermIn("OC28", MTEnum.ErrorTerms.ESF4);
                copyTermIn("OC36", MTEnum.ErrorTerms.ESR4);
                copyTermIn("OC14", MTEnum.ErrorTerms.ETF1);
                copyTermIn("OC21", MTEnum.ErrorTerms.ETR1);
                copyTermIn("OC15", MTEnum.ErrorTerms.ETF2);
                copyTermIn("OC22", MTEnum.ErrorTerms.ETR2);
                copyTermIn("OC30", MTEnum.ErrorTerms.ETF3);
                copyTermIn("OC37", MTEnum.ErrorTerms.ETR3);
                copyTermIn("OC27", MTEnum.ErrorTerms.EXF2);
                copyTermIn("OC38", MTEnum.ErrorTerms.EXR2);
                copyTermIn("OC29", MTEnum.ErrorTerms.EXF3);
                copyTermIn("OC39", MTEnum.ErrorTerms.EXR3);
                copyTermIn("OC31", MTEnum.ErrorTerms.ELF4);
                copyTermIn("OC40", MTEnum.ErrorTerms.ELR4);
            }
        }

        //Base thru cal function...the branches will be in the individual functions
        protected virtual void PerformThruCals(List<MTEnum.ErrorTerms> notDoneTerms, List<MTEnum.ErrorTerms> doneTerms)
        {
            // For each thru pair, chooses a thru routine from the thru model and the pair's
            // method. It then chains any still-missing transmission term through a third port in
            // two passes. The first pass checks a snapshot of the done list, so a term derived
            // there cannot enable another term in the same pass. The second pass checks the live
            // list, so it can. Terms no pass reaches stay on notDoneTerms.
            try
            {
                MTEnum.ErrorTerms thisTerm;
                MTEnum.CalMethod myCalMethod = MTEnum.CalMethod.CalKitTLM;
                int numThrus = getThrus();
                for (int i = 0; i < numThrus; i++)
                {
                    MTEnum.CalPort mPort = getThrus(i);
                    init_Quad(mPort);
                    // Txx..Tyy take the T-named thru rows from Rxx..Ryy for every pair, since
                    // init_Quad points Txx..Tyy at R-named rows for pairs 13, 14, 23 and 24.
                    Txx = Rxx;
                    Txy = Rxy;
                    Tyx = Ryx;
                    Tyy = Ryy;
                    // A complex thru model is used unless the method is Type. Type uses
                    // doSOLRThru, and anything else uses doSOLTThru.
                    Boolean hasComplexThru = GetCalStandardModelComplexThru(strPort);
                    myCalMethod = PortCalMethod[mPort];
                    if (hasComplexThru && myCalMethod != MTEnum.CalMethod.Type)
                    {
                        doComplexModelThru(notDoneTerms, doneTerms);
                    }
                    else if (myCalMethod == MTEnum.CalMethod.Type)
                    {
                        doSOLRThru(notDoneTerms, doneTerms, mPort);

                    }
                    else //for now, I'm doing this batch of if/then/else's because it was confusing me before
                    {
                        doSOLTThru(notDoneTerms, doneTerms, mPort);

                    }
                }

                //Now try to go back through and complete those that we couldn't do at first
                //along the lines of the very old way we were doing, use the last done value 
                List<MTEnum.ErrorTerms> deleteTermList = new List<MTEnum.ErrorTerms>(notDoneTerms);
                List<MTEnum.ErrorTerms> doneTermsList = new List<MTEnum.ErrorTerms>(doneTerms);
                int i3;
                for (i3 = 0; i3 < deleteTermList.Count; i3++)
                {
                    DoubleComplexVector fData2 = new DoubleComplexVector(NPoints);
                    thisTerm = deleteTermList[i3];
                    // init_Quad_T1, and failing that init_Quad_T2, picks an intermediate port. The
                    // term is derived when both legs through that port are done, as
                    // ETxc·ETcy/(ETcc + EDcom·(EPcomL - EPcomS)), and written to OCX[ETxy] as it
                    // stands after that call.
                    init_Quad_T1(thisTerm);
                    if (doneTermsList.Contains(get_T_Term(ETxc))
                        && doneTermsList.Contains(get_T_Term(ETcy)))
                    {
                        fData2 = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy]
                            / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                        for (int j = 0; j < NPoints; j++)
                            OCX[ETxy][j] = new FloatComplex(fData2[j].Real, fData2[j].Imag);
                        notDoneTerms.Remove(thisTerm);
                        doneTerms.Add(thisTerm);
                    }
                    else
                    {
                        init_Quad_T2(thisTerm);
                        if (doneTermsList.Contains(get_T_Term(ETxc))
                            && doneTermsList.Contains(get_T_Term(ETcy)))
                        {
                            fData2 = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy]
                                / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                            for (int j = 0; j < NPoints; j++)
                                OCX[ETxy][j] = new FloatComplex(fData2[j].Real, fData2[j].Imag);
                            notDoneTerms.Remove(thisTerm);
                            doneTerms.Add(thisTerm);
                        }
                    }
                }
                // Second pass over whatever is still missing, now checking the live done list.
                deleteTermList = new List<MTEnum.ErrorTerms>(notDoneTerms);
                for (i3 = 0; i3 < deleteTermList.Count; i3++)
                {
                    DoubleComplexVector fData2 = new DoubleComplexVector(NPoints);
                    thisTerm = deleteTermList[i3];
                    init_Quad_T1(thisTerm);
                    if (doneTerms.Contains(get_T_Term(ETxc))
                        && doneTerms.Contains(get_T_Term(ETcy)))
                    {
                        fData2 = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy]
                            / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                        for (int j = 0; j < NPoints; j++)
                            OCX[ETxy][j] = new FloatComplex(fData2[j].Real, fData2[j].Imag);
                        notDoneTerms.Remove(thisTerm);
                        doneTerms.Add(thisTerm);
                    }
                    else
                    {
                        init_Quad_T2(thisTerm);
                        if (doneTerms.Contains(get_T_Term(ETxc))
                            && doneTerms.Contains(get_T_Term(ETcy)))
                        {
                            fData2 = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy]
                                / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                            for (int j = 0; j < NPoints; j++)
                                OCX[ETxy][j] = new FloatComplex(fData2[j].Real, fData2[j].Imag);
                            notDoneTerms.Remove(thisTerm);
                            doneTerms.Add(thisTerm);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.PerformThruCals: " + e.ToString());
            }
        }

        /// <summary>
        /// Thru solution for the Type method. It builds the switch-corrected thru and fixes the
        /// delay from the thru length, or from the phase slope of a thru estimate when the length
        /// is zero. The load and transmission slots then come from two correction rounds with a
        /// sign check between them, and a final quadratic for ETxy. Load slots are restored unless
        /// their terms were still pending, and both transmission terms end on the done list.
        /// </summary>
        private void doSOLRThru(List<MTEnum.ErrorTerms> notDoneTerms, List<MTEnum.ErrorTerms> doneTerms, MTEnum.CalPort thisPort)
        {
            try
            {
                DoubleVector dataZero = (DoubleVector)(new FloatVector(NPoints, (float)0.0));
                DoubleVector dataOne = new DoubleVector(NPoints, 1);

                // Removes the switch ratios from the four thru measurements, as the line
                // correction in Perform_12TCal_MTRL does; tstar is the determinant of the
                // corrected thru.
                DoubleComplexVector cData4 = (DoubleComplexVector)(sData[Ryx] * sData[AyBy]);
                DoubleComplexVector cData5 = (DoubleComplexVector)(sData[Rxy] * sData[AxBx]);
                DoubleComplexVector cData6 = new DoubleComplexVector(dataOne, dataZero);
                DoubleComplexVector cData7 = cData6 - (DoubleComplexVector)(
                    sData[Ryx] * sData[Rxy] * sData[AyBy] * sData[AxBx]);

                DoubleComplexVector w_11 = (((DoubleComplexVector)sData[Rxx]
                    - (DoubleComplexVector)sData[Rxy] * cData4) / cData7);
                DoubleComplexVector w_12 = (((DoubleComplexVector)sData[Rxy]
                    - (DoubleComplexVector)sData[Rxx] * cData5) / cData7);
                DoubleComplexVector w_21 = (((DoubleComplexVector)sData[Ryx]
                    - (DoubleComplexVector)sData[Ryy] * cData4) / cData7);
                DoubleComplexVector w_22 = (((DoubleComplexVector)sData[Ryy]
                    - (DoubleComplexVector)sData[Ryx] * cData5) / cData7);
                DoubleComplexVector tstar = w_11 * w_22 - w_21 * w_12;
                FloatComplexVector phzCal = new FloatComplexVector(NPoints,
                    (FloatComplex)0.0f, (FloatComplex)0.0f);

                // Delay from the stored thru length, ph = length/Light_Speed·1e12. A zero length
                // triggers the estimate below.
                double ph = myThruLength[thisPort] / Light_Speed * 1.0E12;
                //with no thru length, estimate the delay from the phase of the thru standard
                if (ph.CompareTo(0.0) == 0)
                {
                    try
                    {
                        DoubleComplexMatrix A = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix B = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix C = new DoubleComplexMatrix(2, 2);
                        DoubleComplexMatrix D = new DoubleComplexMatrix(2, 2);
                        DoubleComplex EDFTemp, ESFTemp;
                        DoubleComplexVector ERR = new DoubleComplexVector(NPoints);
                        List<DoubleComplex> test2List = new List<DoubleComplex>();
                        for (int i = 0; i < NPoints; i++)
                        {

                            // A is the thru's cascading matrix, and B and C are built from the x
                            // and y slots. ERR = sqrt(detA·detC/detB) and D = inv(B)·A·C.
                            // ERR/D[1,1] is a thru estimate whose phase gives the delay.
                            A[0, 0] = -tstar[i] / w_21[i];
                            A[0, 1] = w_11[i] / w_21[i];
                            A[1, 0] = -w_22[i] / w_21[i];
                            A[1, 1] = cData6[i] / w_21[i];

                            EDFTemp = (DoubleComplex)(OCX[EDx][i] * OCX[EPxS][i] - OCX[ETxx][i]);
                            ESFTemp = (DoubleComplex)(OCX[EDy][i] * OCX[EPyS][i] - OCX[ETyy][i]);

                            B[0, 0] = -EDFTemp / (DoubleComplex)OCX[ETxx][i];
                            B[0, 1] = (DoubleComplex)(OCX[EDx][i] / OCX[ETxx][i]);
                            B[1, 0] = (DoubleComplex)(-OCX[EPxS][i] / OCX[ETxx][i]);
                            B[1, 1] = cData6[i] / (DoubleComplex)OCX[ETxx][i];

                            C[0, 0] = cData6[i] / (DoubleComplex)OCX[ETyy][i];
                            C[0, 1] = (DoubleComplex)(-OCX[EPyS][i] / OCX[ETyy][i]);
                            C[1, 0] = (DoubleComplex)(OCX[EDy][i] / OCX[ETyy][i]);
                            C[1, 1] = -ESFTemp / (DoubleComplex)OCX[ETyy][i];

                            DoubleComplex detA = NMathFunctions.Determinant(A);
                            DoubleComplex detB = NMathFunctions.Determinant(B);
                            DoubleComplex detC = NMathFunctions.Determinant(C);

                            ERR[i] = NMathFunctions.Sqrt(detA * detC / detB);

                            D = myMatrixInverse(B);
                            D = NMathFunctions.Product(D, A);
                            D = NMathFunctions.Product(D, C);

                            test2List.Add(ERR[i] / D[1, 1]);
                        }
                        writeStandard("myS21", test2List);

                        List<double> timeSlope = new List<double>();
                        double freqDiff, phsDiff, value;
                        // Takes the phase slope between adjacent points, skipping equal
                        // frequencies and steps of 2 rad or more, which are treated as wraps. The
                        // median slope s gives time_ins = -s·c/2π and ph = time_ins/c·1e12.
                        // Example: s = -2π·1e-10 gives ph = 100. If anything throws, ph stays 0.
                        for (int i = 1, j = 0; j < NPoints - i; j++)
                        {
                            freqDiff = FreqAdj[j + i] - FreqAdj[j];
                            phsDiff = NMathFunctions.Arg(test2List[j + i]) - NMathFunctions.Arg(test2List[j]);
                            if (freqDiff.CompareTo(0.0) != 0 && phsDiff < 2 && phsDiff > -2)
                                timeSlope.Add(phsDiff / freqDiff);
                        }
                        DoubleVector timeData = new DoubleVector(timeSlope.ToArray());
                        value = NMathFunctions.Median(timeData);
                        double time_ins = -value * Light_Speed / (2.0 * Math.PI);
                        ph = time_ins / Light_Speed * 1.0E12;
                    }
                    catch
                    {

                    }
                }

                // A load term still on the not-done list keeps the value computed below. Otherwise
                // the slot is saved now and restored at the end.
                Boolean complexThru = notDoneTerms.Contains(enumLMx);
                Boolean complexThruY = notDoneTerms.Contains(enumLMy);
                FloatComplexVector savedEPxL = new FloatComplexVector(NPoints);
                FloatComplexVector savedEPyL = new FloatComplexVector(NPoints);
                FloatComplex denom;

                for (int i = 0; i < NPoints; i++)
                {
                    if (!complexThru)
                        savedEPxL[i] = OCX[EPxL][i];
                    if (!complexThruY)
                        savedEPyL[i] = OCX[EPyL][i];
                    // Provisional load slots from the switch ratios, EPyL = EPyS + ETyy·AyBy/(1 -
                    // EDy·AyBy) and EPxL likewise, used during the correction rounds.
                    denom = 1f - OCX[EDy][i] * sData[AyBy][i];
                    OCX[EPyL][i] = OCX[EPyS][i] + OCX[ETyy][i] * sData[AyBy][i] / denom;
                    denom = 1f - OCX[EDx][i] * sData[AxBx][i];
                    OCX[EPxL][i] = OCX[EPxS][i] + OCX[ETxx][i] * sData[AxBx][i] / denom;
                    DoubleComplex phs = w_21[i] / w_12[i];
                    FloatComplex thsPhs = new FloatComplex(phs.Real, phs.Imag);

                    // phzCal = sqrt(w21/w12·ETxx/ETyy) sets the split between ETyx and ETxy; its
                    // sign is settled after the first correction.
                    phzCal[i] = NMathFunctions.Sqrt(thsPhs * OCX[ETxx][i] / OCX[ETyy][i]);

                    FloatComplex angle = OCX[EPyL][i] - OCX[EPyS][i];
                    OCX[ETyx][i] = phzCal[i] * (OCX[ETyy][i] + OCX[EDy][i] * angle);
                    angle = OCX[EPxL][i] - OCX[EPxS][i];
                    OCX[ETxy][i] = 1f / phzCal[i] * (OCX[ETxx][i] + OCX[EDx][i] * angle);
                }
                // The raw thru goes in under strR11..strR22, DJCorrection runs for the pair, and
                // the corrected thru is read back under strC11..strC22.
                DataIn(strR11, sData[Rxx]);
                DataIn(strR12, sData[Rxy]);
                DataIn(strR21, sData[Ryx]);
                DataIn(strR22, sData[Ryy]);
                DJCorrection(thisPort);

                DoubleComplexVector corSxx = (DoubleComplexVector)DataOut(strC11);
                DoubleComplexVector corSxy = (DoubleComplexVector)DataOut(strC12);
                DoubleComplexVector corSyx = (DoubleComplexVector)DataOut(strC21);
                DoubleComplexVector corSyy = (DoubleComplexVector)DataOut(strC22);

                for (int i = 0; i < NPoints; i++)
                {

                    // Expected phase in degrees is -(FreqAdj/1e9)·ph·0.36, less the corrected S_yx
                    // phase. FreqAdj = 2e9 and ph = 50 give -36 degrees. If S_yx is at -40
                    // degrees, delph = 4, phzCal keeps its sign. If S_yx is at +150, delph = -186,
                    // which folds to 174, and the sign flips.
                    double delph_temp = -(FreqAdj[i] / 1e9) * ph * 0.36;
                    double delph = delph_temp - CenterSpace.NMath.Core.DoubleComplex.Arg(corSyx[i]) * 180.0 / Math.PI;

                    bool quadCheck2 = checkPosQuad(delph);

                    if (!quadCheck2)
                    {
                        phzCal[i] = -phzCal[i];
                    }

                    FloatComplex angle = OCX[EPyL][i] - OCX[EPyS][i];

                    OCX[ETyx][i] = phzCal[i] * (OCX[ETyy][i] + OCX[EDy][i] * angle);
                    angle = OCX[EPxL][i] - OCX[EPxS][i];
                    OCX[ETxy][i] = 1f / phzCal[i] * (OCX[ETxx][i] + OCX[EDx][i] * angle);
                }

                // A second correction runs with the sign-fixed transmissions. Each thru reflection
                // is then corrected on its own port with DJ1PCorrection for the load solve.
                DataIn(strR11, sData[Rxx]);
                DataIn(strR12, sData[Rxy]);
                DataIn(strR21, sData[Ryx]);
                DataIn(strR22, sData[Ryy]);
                DJCorrection(thisPort);
                corSxx = (DoubleComplexVector)DataOut(strC11);
                corSxy = (DoubleComplexVector)DataOut(strC12);
                corSyx = (DoubleComplexVector)DataOut(strC21);
                corSyy = (DoubleComplexVector)DataOut(strC22);

                FloatComplexVector xTermData = new FloatComplexVector(NPoints);
                FloatComplexVector yTermData = new FloatComplexVector(NPoints);
                DataIn(strR11, sData[Txx]);
                DJ1PCorrection(xxport, thisPort);
                xTermData = DataOut(strC11);

                DataIn(strR22, sData[Tyy]);
                DJ1PCorrection(yyport, thisPort);
                yTermData = DataOut(strC22);

                FloatComplex unity = new FloatComplex(1f, 0f);
                for (int i = 0; i < NPoints; ++i)
                {
                    FloatComplex cor11 = new FloatComplex(corSxx[i].Real, corSxx[i].Imag);
                    FloatComplex cor21 = new FloatComplex(corSyx[i].Real, corSyx[i].Imag);
                    FloatComplex cor12 = new FloatComplex(corSxy[i].Real, corSxy[i].Imag);
                    FloatComplex cor22 = new FloatComplex(corSyy[i].Real, corSyy[i].Imag);

                    // Load slots are solved from the one-port and two-port corrected thru: EPyL =
                    // (x1P - c11)/(c21·c12 + c22·(x1P - c11)), and EPxL symmetrically on port y.
                    denom = xTermData[i] - cor11;
                    OCX[EPyL][i] = denom / (cor21 * cor12 + cor22 * denom);
                    denom = yTermData[i] - cor22;
                    OCX[EPxL][i] = denom / (cor21 * cor12 + cor11 * denom);

                    FloatComplex diff = sData[Tyy][i] - OCX[EDy][i];
                    FloatComplex ratio = (OCX[EPyS][i] - OCX[EPyL][i]) / OCX[ETyy][i];
                    FloatComplex temp2a = unity + diff * ratio;
                    diff = sData[Txx][i] - OCX[EDx][i];
                    ratio = (OCX[EPxS][i] - OCX[EPxL][i]) / OCX[ETxx][i];
                    FloatComplex temp3 = unity + diff * ratio;

                    FloatComplex temp4 = temp3 * sData[Txy][i] * cor21 / (temp2a * sData[Tyx][i] * cor12);
                    FloatComplex temp6 = sData[Tyx][i] * sData[Txy][i] * OCX[EPxL][i] * OCX[EPyL][i];
                    diff = sData[Txx][i] - OCX[EDx][i];
                    ratio = sData[Tyy][i] - OCX[EDy][i];

                    FloatComplex temp7 = (unity + diff * OCX[EPxS][i] / OCX[ETxx][i]) *
                                        (unity + ratio * OCX[EPyS][i] / OCX[ETyy][i]);

                    // ETxy is taken from the roots of D_Quad·t² + E_Quad·t + F_Quad = 0, which are
                    // built from the raw thru, the corrected thru and the slots. ETyx then follows
                    // as ETxy/temp4.
                    FloatComplex A_Quad = -cor12 * temp6;
                    FloatComplex B_Quad = sData[Txy][i] * temp3;
                    FloatComplex C_Quad = -cor12 * temp7;
                    FloatComplex D_Quad = C_Quad * sData[Tyx][i] * temp2a;
                    FloatComplex E_Quad = sData[Tyx][i] * temp2a * B_Quad - cor21 * temp7 * A_Quad + cor21 * temp6 * C_Quad;
                    FloatComplex F_Quad = cor21 * temp6 * B_Quad;

                    FloatComplex temp15 = (-E_Quad + NMathFunctions.Sqrt(E_Quad * E_Quad - 4f * D_Quad * F_Quad)) / (2f * D_Quad);
                    FloatComplex temp15a = (-E_Quad - NMathFunctions.Sqrt(E_Quad * E_Quad - 4f * D_Quad * F_Quad)) / (2f * D_Quad);

                    // keep the root closest to the current estimate
                    if (NMathFunctions.Abs(temp15 - OCX[ETxy][i]) > NMathFunctions.Abs(temp15a - OCX[ETxy][i]))
                    {
                        OCX[ETxy][i] = temp15a;
                    }
                    else
                    {
                        OCX[ETxy][i] = temp15;
                    }
                    OCX[ETyx][i] = OCX[ETxy][i] / temp4;
                }

                // Restores a saved load slot when its term was not pending; otherwise takes the
                // pending term off notDoneTerms.
                if (!complexThru)
                {
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPxL][i] = savedEPxL[i];
                }
                else
                {
                    notDoneTerms.Remove(enumLMx);
                }
                if (!complexThruY)
                {
                    for (int i = 0; i < NPoints; i++)
                        OCX[EPyL][i] = savedEPyL[i];
                }
                else
                {
                    notDoneTerms.Remove(enumLMy);
                }

                try
                {
                    // Both transmission terms move from the not-done list to the done list if they
                    // are still pending.
                    Boolean foundIt3 = notDoneTerms.Contains(enumxy);
                    if (foundIt3)
                    {
                        notDoneTerms.Remove(enumxy);
                        doneTerms.Add(enumxy);
                    }
                    foundIt3 = notDoneTerms.Contains(enumyx);
                    if (foundIt3)
                    {
                        notDoneTerms.Remove(enumyx);
                        doneTerms.Add(enumyx);
                    }
                }
                catch
                {
                    throw;
                }
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.doSOLRThru: " + e.ToString());
            }
        }

        /// <summary>
        /// Returns true when the angle in degrees lies within 90 degrees of 0 after folding into
        /// 0..360. C# % keeps the dividend's sign, hence the +360 for negatives. Examples: -45
        /// folds to 315 (true), -100 to 260 (false), 450 to 90 (true), and 200 is false.
        /// </summary>
        private bool checkPosQuad(double del_ph)
        {
            bool isInPosQuad = false;
            try
            {
                if (del_ph < 0)
                {
                    if ((del_ph % 360 + 360) <= 90)
                    {
                        isInPosQuad = true;
                    }
                    if ((del_ph % 360 + 360) >= 270)
                    {
                        isInPosQuad = true;
                    }
                }
                else
                {
                    if (del_ph % 360 <= 90)
                    {
                        isInPosQuad = true;
                    }
                    if ((del_ph % 360) >= 270)
                    {
                        isInPosQuad = true;
                    }
                }

                return isInPosQuad;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.checkPosQuad: " + e.ToString());
            }
        }

        /// <summary>
        /// Thru solution using the pair's stored thru length. Each pending load and transmission
        /// term is computed from the thru measurements and the x and y slots, with phase factors
        /// for the length. Each is then taken off the not-done list, and transmission terms go onto
        /// the done list. Terms already done are left untouched.
        /// </summary>
        private void doSOLTThru(List<MTEnum.ErrorTerms> notDoneTerms, List<MTEnum.ErrorTerms> doneTerms, MTEnum.CalPort thisPort)
        {
            try
            {
                DoubleVector dataZero = new DoubleVector(NPoints, 0);
                DoubleComplexVector cData4 = new DoubleComplexVector(NPoints);
                DoubleComplexVector cData5 = new DoubleComplexVector(NPoints);
                DoubleComplexVector cData6 = new DoubleComplexVector(NPoints);
                DoubleVector fData3 = new DoubleVector(NPoints);
                Boolean compTesting = false;

                // GROUP DELAY variation with known "geometric distance"
                fData3 = TwoPidC * myThruLength[thisPort] * FreqAdj;
                // θ = TwoPidC·length·FreqAdj, with fData4 = e^{jθ}, fData5 = e^{j2θ} and fData6 =
                // e^{-j2θ}. A zero length makes all three factors 1.
                DoubleComplexVector fData4 = new DoubleComplexVector(dataZero, fData3);
                fData4 = CenterSpace.NMath.Core.NMathFunctions.Exp(fData4);

                fData3 *= 2f;
                DoubleComplexVector fData5 = new DoubleComplexVector(dataZero, fData3);
                fData5 = CenterSpace.NMath.Core.NMathFunctions.Exp(fData5);

                fData3 *= -1;
                DoubleComplexVector fData6 = new DoubleComplexVector(dataZero, fData3);
                fData6 = CenterSpace.NMath.Core.NMathFunctions.Exp(fData6);


                // The port-y thru reflection, corrected as (Tyy - EDy)/(ETyy + EPyS·(Tyy - EDy))
                // and rotated by e^{j2θ}, becomes EPxL. The Txx version below becomes EPyL.
                cData4 = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                cData5 = cData4 / ((DoubleComplexVector)OCX[ETyy]
                    + (DoubleComplexVector)OCX[EPyS] * cData4);
                cData6 = fData5 * cData5;
                compTesting = notDoneTerms.Contains(enumLMx);

                if (compTesting)
                {
                    for (int i000 = 0; i000 < NPoints; i000++)
                        OCX[EPxL][i000] = new FloatComplex(cData6[i000].Real,
                            cData6[i000].Imag);

                    notDoneTerms.Remove(enumLMx);
                }

                cData4 = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                cData5 = cData4 / ((DoubleComplexVector)OCX[ETxx]
                    + (DoubleComplexVector)OCX[EPxS] * cData4);
                cData6 = fData5 * cData5;
                compTesting = notDoneTerms.Contains(enumLMy);

                if (compTesting)
                {
                    for (int i000 = 0; i000 < NPoints; i000++)
                        OCX[EPyL][i000] = new FloatComplex(cData6[i000].Real,
                            cData6[i000].Imag);

                    notDoneTerms.Remove(enumLMy);
                }

                // ETyx = e^{jθ}·Tyx·(1 - EPxS·EPyL·e^{-j2θ}) reads EPyL, which may have just been
                // written, so the load blocks must come first. With θ = 0 and EPxS·EPyL = 0.02,
                // ETyx = 0.98·Tyx.
                cData4 = (DoubleComplexVector)(OCX[EPxS] * OCX[EPyL]);
                cData6 = fData4 * (DoubleComplexVector)sData[Tyx] * ((DoubleComplex)1.0 - cData4 * fData6);
                compTesting = notDoneTerms.Contains(enumyx);

                if (compTesting)
                {

                    for (int i000 = 0; i000 < NPoints; i000++)
                        OCX[ETyx][i000] = new FloatComplex(cData6[i000].Real,
                            cData6[i000].Imag);

                    notDoneTerms.Remove(enumyx);
                    doneTerms.Add(enumyx);
                }

                cData4 = (DoubleComplexVector)(OCX[EPxL] * OCX[EPyS]);
                cData6 = fData4 * (DoubleComplexVector)sData[Txy] * ((DoubleComplex)1.0 - cData4 * fData6);
                compTesting = notDoneTerms.Contains(enumxy);

                if (compTesting)
                {

                    for (int i000 = 0; i000 < NPoints; i000++)
                        OCX[ETxy][i000] = new FloatComplex(cData6[i000].Real,
                            cData6[i000].Imag);

                    notDoneTerms.Remove(enumxy);
                    doneTerms.Add(enumxy);
                }

            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.doSOLTThru: " + e.ToString());
            }
        }

        /// <summary>
        /// Same job as doSOLTThru for a thru with its own S-parameter model. The strPort model
        /// supplies S11 for both serr10 and s11, and S21 for both s21 and s12. Each pending term is
        /// written and taken off the not-done list.
        /// </summary>
        private void doComplexModelThru(List<MTEnum.ErrorTerms> notDoneTerms, List<MTEnum.ErrorTerms> doneTerms)
        {
            try
            {
                DoubleComplexVector serr10 = (DoubleComplexVector)GetCalStandardModel_S11(strPort);
                DoubleComplexVector s21 = (DoubleComplexVector)GetCalStandardModel(strPort);
                DoubleComplexVector s12 = (DoubleComplexVector)GetCalStandardModel(strPort);
                DoubleComplexVector s11 = (DoubleComplexVector)GetCalStandardModel_S11(strPort);

                DoubleComplexVector cData5 = new DoubleComplexVector(NPoints);
                DoubleComplexVector cData6 = new DoubleComplexVector(NPoints);
                DoubleComplexVector cData7 = new DoubleComplexVector(NPoints);
                DoubleComplexVector cData8 = new DoubleComplexVector(NPoints);
                DoubleComplexVector cData24 = new DoubleComplexVector(NPoints);
                Boolean compTesting = false;

                // cData24 is the model's determinant, which here is S11·S11 - S21·S21.
                cData24 = serr10 * s11 - s12 * s21;

                // EPxL comes from the port-y thru reflection: ((Tyy - EDy)(s11·EPyS - 1) +
                // s11·ETyy)/((Tyy - EDy)(Δ·EPyS - serr10) + Δ·ETyy).
                cData5 = (DoubleComplexVector)(sData[Tyy] - OCX[EDy]);
                cData6 = cData5
                    * (s11 * (DoubleComplexVector)OCX[EPyS] - (DoubleComplex)(1.0))
                    + s11 * (DoubleComplexVector)OCX[ETyy];
                cData7 = cData5
                    * (cData24 * (DoubleComplexVector)OCX[EPyS] - serr10)
                    + cData24 * (DoubleComplexVector)OCX[ETyy];
                cData8 = cData6 / cData7;
                compTesting = notDoneTerms.Contains(enumLMx);

                if (compTesting)
                {

                    for (int i000 = 0; i000 < NPoints; i000++)
                        OCX[EPxL][i000] = new FloatComplex(cData8[i000].Real,
                            cData8[i000].Imag);

                    notDoneTerms.Remove(enumLMx);
                }

                // ETxy = -s12·Txy·ETyy/cData7 reuses the denominator from the EPxL block, so it
                // must follow that block.
                cData6 = -s12 * (DoubleComplexVector)sData[Txy] * (DoubleComplexVector)OCX[ETyy];
                cData8 = cData6 / cData7;
                compTesting = notDoneTerms.Contains(enumxy);

                if (compTesting)
                {

                    for (int i000 = 0; i000 < NPoints; i000++)
                        OCX[ETxy][i000] = new FloatComplex(cData8[i000].Real,
                            cData8[i000].Imag);

                    notDoneTerms.Remove(enumxy);
                    doneTerms.Add(enumxy);
                    
                }

                // The port-x version, with serr10 and s11 swapped, gives EPyL and then ETyx using
                // its new denominator.
                cData5 = (DoubleComplexVector)(sData[Txx] - OCX[EDx]);
                cData6 = cData5
                   * (serr10 * (DoubleComplexVector)OCX[EPxS] - (DoubleComplex)(1.0))
                   + serr10 * (DoubleComplexVector)OCX[ETxx];
                cData7 = cData5
                    * (cData24 * (DoubleComplexVector)OCX[EPxS] - s11)
                    + cData24 * (DoubleComplexVector)OCX[ETxx];
                cData8 = cData6 / cData7;
                compTesting = notDoneTerms.Contains(enumLMy);

                if (compTesting)
                {
                    for (int i000 = 0; i000 < NPoints; i000++)
                        OCX[EPyL][i000] = new FloatComplex(cData8[i000].Real,
                            cData8[i000].Imag);

                    notDoneTerms.Remove(enumLMy);
                }

                cData6 = -s21 * (DoubleComplexVector)sData[Tyx] * (DoubleComplexVector)OCX[ETxx];
                cData8 = cData6 / cData7;
                compTesting = notDoneTerms.Contains(enumyx);

                if (compTesting)
                {

                    for (int i000 = 0; i000 < NPoints; i000++)
                        OCX[ETyx][i000] = new FloatComplex(cData8[i000].Real,
                            cData8[i000].Imag);

                    notDoneTerms.Remove(enumyx);
                    doneTerms.Add(enumyx);
                }
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.doComplexModelThru: " + e.ToString());
            }
        }

        /// <summary>
        /// Recomputes thru-derived terms on a stored calibration. It loads saved terms into OCX,
        /// refreshes frequencies for microstrip or waveguide reference planes and reads ThruLength
        /// from the T12 model. It then dispatches on the error model and writes OCX back with
        /// copyOCXtoMTQuad.
        /// </summary>
        public override void PerformThruUpdate()
        {
            try
            {
                copyAllTermsIn();
                getThrus();
                //I don't believe this is right now for multiport
                //for Channel Specific Frequency
                //do not remove this set....the front panel is corrupted after this CalTool operation if 
                //this is not left in, at least right now since the ChannelSpecific = true is already
                //assumed at this level of the Calibrations Code
                MTEnum.CalType myCalType;
                if (ChannelAccessPoint != null)
                {
                    // One frequency per point, from FrequencyIndexes into FrequencyList. After
                    // adjustMSFreq or adjustWGFreq, myFreqs is copied into m_FreqAdjusted; other
                    // line types leave m_FreqAdjusted alone.
                    List<double> myFreqs = new List<double>(NPoints);
                    for (int i = 0; i < NPoints; i++)
                    {
                        myFreqs.Add(ChannelAccessPoint.FrequencyList[ChannelAccessPoint.FrequencyIndexes[i]]);
                    }

                    myCalTypes = (Dictionary<MTEnum.CalPort, MTEnum.CalType>)ChannelAccessPoint.TrCalibrator.CalLists;
                    IReferencePlane refPlane = ChannelAccessPoint.ReferencePlane;
                    MTEnum.LineType lineType = refPlane.LineType;
                    if (lineType == MTEnum.LineType.MICROSTRIP)
                    {
                        MicroStripDataIn(MTEnum.LineTypeParameters.MICROSTRIP_EFFECTIVE_DIELECTRIC, refPlane.MicroStripParams.EffectiveDielectric);
                        MicroStripDataIn(MTEnum.LineTypeParameters.MICROSTRIP_STRIP_WIDTH, refPlane.MicroStripParams.StripWidth);
                        MicroStripDataIn(MTEnum.LineTypeParameters.MICROSTRIP_SUBSTRATE_DIELECTRIC, refPlane.MicroStripParams.SubstrateDielectric);
                        MicroStripDataIn(MTEnum.LineTypeParameters.MICROSTRIP_SUBSTRATE_THICKNESS, refPlane.MicroStripParams.SubstrateThickness);
                        MicroStripDataIn(MTEnum.LineTypeParameters.MICROSTRIP_IMPEDANCE, refPlane.MicroStripParams.Impedance);
                        adjustMSFreq(myFreqs);
                        for (int i = 0; i < NPoints; i++)
                        {
                            m_FreqAdjusted[i] = myFreqs[i];
                        }
                    }
                    else if (lineType == MTEnum.LineType.WAVEGUIDE)
                    {
                        WaveGuideDataIn	(	MTEnum.LineTypeParameters.DIELECTRIC_CONSTANT, refPlane.WaveGuideParams.Dielectric	);
                        WaveGuideDataIn	(	MTEnum.LineTypeParameters.CUTOFF_FREQUENCY, refPlane.WaveGuideParams.CutOffFrequency	);

                        adjustWGFreq(myFreqs);
                        for (int i = 0; i < NPoints; i++)
                        {
                            m_FreqAdjusted[i] = myFreqs[i];
                        }
                    }
                }

                ThruLength = GetCalStandardModelParam("T12", "LENGTH");
                // CAL40 and CAL13 redo every thru pair, and CAL42 redoes each pair left in
                // myThruPorts. CAL44 picks per pair from myCalTypes, while CAL14 and CAL16 use the
                // fixed-slot routine. Any other model only copies the terms back.
                if (base.ErrorModel == MTEnum.CalType.CAL40 || base.ErrorModel == MTEnum.CalType.CAL13)
                {
                    Perform_12T_Quad_ThruUpdate();
                }
                else if (base.ErrorModel == MTEnum.CalType.CAL42)
                {
                    myCalPorts = new List<MTEnum.CalPort>(myThruPorts);
                    for (int i = 0; i < myCalPorts.Count; i++)
                    {
                        CalPort = myCalPorts[i];
                        Perform_12T_Quad_ThruUpdate_2port(CalPort);
                    }
                }
                else if (base.ErrorModel == MTEnum.CalType.CAL44)
                {
                    // Per pair, CAL17 updates one direction, CAL18 the other, and CAL20 both.
                    myCalPorts = new List<MTEnum.CalPort>(myThruPorts);
                    for (int i = 0; i < myCalPorts.Count; i++)
                    {
                        CalPort = myCalPorts[i];
                        myCalType = myCalTypes[myCalPorts[i]];
                        if (myCalType == MTEnum.CalType.CAL17)
                        {
                            PerformTransFreqQuadThruUpdate(MTEnum.CalType.CAL17);
                        }
                        else if (myCalType == MTEnum.CalType.CAL18)
                        {
                            PerformTransFreqQuadThruUpdate(MTEnum.CalType.CAL18);
                        }
                        else if (myCalType == MTEnum.CalType.CAL20)
                        {
                            //this is the one case were we actually go thru a perform thru twice
                            PerformTransFreqQuadThruUpdate(MTEnum.CalType.CAL17);
                            PerformTransFreqQuadThruUpdate(MTEnum.CalType.CAL18);
                        }
                    }
                }
                else if (base.ErrorModel == MTEnum.CalType.CAL14)
                {
                    Perform1P2PThruUpdate(MTEnum.CalType.CAL14);
                }
                else if (base.ErrorModel == MTEnum.CalType.CAL16)
                {
                    Perform1P2PThruUpdate(MTEnum.CalType.CAL16);
                }
               //final Q-Shift fix
                copyOCXtoMTQuad();
            }
            catch (CalException)
            {
                throw;
            }
            catch (Exception e)            {
                throw new CalException("Exception occurred in CalMTRL4.PerformThruUpdate: " + e.ToString());
            }
        }

        /// <summary>
        /// Like the thru stage of PerformThruCals, but without copying Rxx..Ryy into Txx..Tyy. For
        /// pairs 13, 14, 23 and 24 the thru routines therefore read the rows init_Quad assigns to
        /// Txx..Tyy.
        /// </summary>
        protected void Perform_12T_Quad_ThruUpdate()
        {

            MTEnum.CalMethod myCalMethod = MTEnum.CalMethod.CalKitTLM;
            List<MTEnum.ErrorTerms> notDoneTerms = Load_Calc_Derive_Terms(CalPort);
            List<MTEnum.ErrorTerms> doneTerms = new List<MTEnum.ErrorTerms>();
            int numThrus = getThrus();
            for (int i = 0; i < numThrus; i++)
            {
                MTEnum.CalPort mPort = getThrus(i);
                myCalMethod = PortCalMethod[mPort];

                init_Quad(mPort);
                Boolean hasComplexThru = GetCalStandardModelComplexThru(strPort);

                if (hasComplexThru && myCalMethod != MTEnum.CalMethod.Type)
                {
                    doComplexModelThru(notDoneTerms, doneTerms);
                }
                else if (myCalMethod == MTEnum.CalMethod.Type)
                {
                    doSOLRThru(notDoneTerms, doneTerms, mPort);
                }
                else //for now, I'm doing this batch of if/then/else's because it was confusing me before
                {
                    doSOLTThru(notDoneTerms, doneTerms, mPort);
                }
            }
            //Now try to go back through and complete those that we couldn't do at first
            //along the lines of the very old way we were doing, use the last done value 
            List<MTEnum.ErrorTerms> deleteTermList = new List<MTEnum.ErrorTerms>(notDoneTerms);
            // Snapshot for the first chaining pass, as in PerformThruCals.
            List<MTEnum.ErrorTerms> doneTermsList = new List<MTEnum.ErrorTerms>(doneTerms);
            MTEnum.ErrorTerms thisTerm;
            int i3;
            for (i3 = 0; i3 < deleteTermList.Count; i3++)
            {
                DoubleComplexVector fData2 = new DoubleComplexVector(NPoints);
                thisTerm = deleteTermList[i3];
                init_Quad_T1(thisTerm);
                if (doneTermsList.Contains(get_T_Term(ETxc))
                    && doneTermsList.Contains(get_T_Term(ETcy)))
                {
                    fData2 = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy]
                        / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                    for (int j = 0; j < NPoints; j++)
                        OCX[ETxy][j] = new FloatComplex(fData2[j].Real, fData2[j].Imag);
                    notDoneTerms.Remove(thisTerm);
                    doneTerms.Add(thisTerm);
                }
                else
                {
                    init_Quad_T2(thisTerm);
                    if (doneTermsList.Contains(get_T_Term(ETxc))
                        && doneTermsList.Contains(get_T_Term(ETcy)))
                    {
                        fData2 = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy]
                            / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                        for (int j = 0; j < NPoints; j++)
                            OCX[ETxy][j] = new FloatComplex(fData2[j].Real, fData2[j].Imag);
                        notDoneTerms.Remove(thisTerm);
                        doneTerms.Add(thisTerm);
                    }
                }
            }
            deleteTermList = new List<MTEnum.ErrorTerms>(notDoneTerms);
            for (i3 = 0; i3 < deleteTermList.Count; i3++)
            {
                DoubleComplexVector fData2 = new DoubleComplexVector(NPoints);
                thisTerm = deleteTermList[i3];
                init_Quad_T1(thisTerm);
                if (doneTerms.Contains(get_T_Term(ETxc))
                    && doneTerms.Contains(get_T_Term(ETcy)))
                {
                    fData2 = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy]
                        / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                    for (int j = 0; j < NPoints; j++)
                        OCX[ETxy][j] = new FloatComplex(fData2[j].Real, fData2[j].Imag);
                    notDoneTerms.Remove(thisTerm);
                    doneTerms.Add(thisTerm);
                }
                else
                {
                    init_Quad_T2(thisTerm);
                    if (doneTerms.Contains(get_T_Term(ETxc))
                        && doneTerms.Contains(get_T_Term(ETcy)))
                    {
                        fData2 = (DoubleComplexVector)(OCX[ETxc] * OCX[ETcy]
                            / (OCX[ETcc] + OCX[EDcom] * (OCX[EPcomL] - OCX[EPcomS])));
                        for (int j = 0; j < NPoints; j++)
                            OCX[ETxy][j] = new FloatComplex(fData2[j].Real, fData2[j].Imag);
                        notDoneTerms.Remove(thisTerm);
                        doneTerms.Add(thisTerm);
                    }
                }
            }
        }

        /// <summary>
        /// Handles one pair: the complex model thru if one exists, otherwise doSOLTThru. The Type
        /// method is not consulted, and no terms are chained through other ports.
        /// </summary>
        private void Perform_12T_Quad_ThruUpdate_2port(MTEnum.CalPort thisPort)
        {
            List<MTEnum.ErrorTerms> notDoneTerms = Load_Calc_Derive_Terms(CalPort);
            List<MTEnum.ErrorTerms> doneTerms = new List<MTEnum.ErrorTerms>();

            init_Quad(thisPort);
            Boolean hasComplexThru = GetCalStandardModelComplexThru(strPort);

            if (hasComplexThru)
            {
                doComplexModelThru(notDoneTerms, doneTerms);
            }
            else
            {
                doSOLTThru(notDoneTerms, doneTerms, thisPort);
            }
        }

        /// <summary>
        /// Updates one transmission slot on the first thru pair: CAL17 writes ETyx from Tyx, and
        /// any other model writes ETxy from Txy. A complex model divides the measurement by the
        /// model; otherwise the measurement is rotated by e^{jθ}, with θ from the pair's thru
        /// length.
        /// </summary>
        public void PerformTransFreqQuadThruUpdate(MTEnum.CalType myModel)
        {
            try
            {
                DoubleVector fData = new DoubleVector(NPoints, (float)0.0);
                DoubleVector fData1 = new DoubleVector(NPoints);
                DoubleComplexVector cData = new DoubleComplexVector(NPoints);
                MTEnum.CalPort thisPort = getThrus(0);
                init_Quad(thisPort);
                fData1 = TwoPidC * myThruLength[thisPort] * FreqAdj;

                DoubleComplexVector fData2 = new DoubleComplexVector(fData, fData1);
                fData2 = CenterSpace.NMath.Core.NMathFunctions.Exp(fData2);
                Boolean complexTest = GetCalStandardModelComplexThru(strPort);
                if (myModel == MTEnum.CalType.CAL17)
                {
                    if (complexTest)
                    {
                        DoubleComplexVector cData3 = (DoubleComplexVector)GetCalStandardModel(strPort);
                        DoubleComplexVector cData2 = (DoubleComplexVector)sData[Tyx] / cData3;

                        for (int j = 0; j < NPoints; j++)
                            OCX[ETyx][j] = new FloatComplex(cData2[j].Real,
                                cData2[j].Imag);
                    }
                    else
                    {
                        cData = fData2 * (DoubleComplexVector)sData[Tyx];
                        for (int j = 0; j < NPoints; j++)
                            OCX[ETyx][j] = new FloatComplex(cData[j].Real,
                                cData[j].Imag);
                    }
                }
                else
                {
                    if (complexTest)
                    {
                        DoubleComplexVector cData3 = (DoubleComplexVector)GetCalStandardModel(strPort);
                        DoubleComplexVector cData2 = (DoubleComplexVector)sData[Txy] / cData3;
                        for (int j = 0; j < NPoints; j++)
                            OCX[ETxy][j] = new FloatComplex(cData2[j].Real,
                                cData2[j].Imag);
                    }
                    else
                    {
                        cData = fData2 * (DoubleComplexVector)sData[Txy];
                        for (int j = 0; j < NPoints; j++)
                            OCX[ETxy][j] = new FloatComplex(cData[j].Real,
                                cData[j].Imag);
                    }
                }
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.PerformTransFreqQuadThruUpdate: " + e.ToString());
            }
        }

        /// <summary>
        /// Fixed-slot thru update for ports 1 and 2; slots 0 to 10 are the ones init_Quad assigns
        /// for CAL_PORT_12, and ThruLength sets the phase. CAL14 writes slots 4 and 3 from T11 and
        /// T21. Any other model writes 10 and 9 from T22 and T12, in doSOLTThru's
        /// load-then-transmission order.
        /// </summary>
        public void Perform1P2PThruUpdate(MTEnum.CalType myModel)
        {
            try
            {
                DoubleVector fData = new DoubleVector(NPoints, (float)0.0);
                DoubleComplexVector cData = new DoubleComplexVector(NPoints);
                DoubleComplexVector cData2 = new DoubleComplexVector(NPoints);
                DoubleComplexVector cData3 = new DoubleComplexVector(NPoints);
                DoubleVector fData2 = new DoubleVector(NPoints);
                fData2 = TwoPidC * ThruLength * FreqAdj;
                DoubleComplexVector cData4 = new DoubleComplexVector(fData, fData2);
                cData4 = CenterSpace.NMath.Core.NMathFunctions.Exp(cData4);

                fData2 *= 2.0;
                DoubleComplexVector cData5 = new DoubleComplexVector(fData, fData2);
                cData5 = CenterSpace.NMath.Core.NMathFunctions.Exp(cData5);

                fData2 *= -1;
                DoubleComplexVector cData6 = new DoubleComplexVector(fData, fData2);
                cData6 = CenterSpace.NMath.Core.NMathFunctions.Exp(cData6);

                if (myModel == MTEnum.CalType.CAL14)
                {
                    // Load slot 4 is the corrected T11 times e^{j2θ}. Transmission slot 3 =
                    // e^{jθ}·T21·(1 - slot1·slot4·e^{-j2θ}), which needs slot 4 written first.
                    cData = (DoubleComplexVector)(sData[T11] - OCX[0]);
                    cData2 = cData / ((DoubleComplexVector)OCX[2]
                        + (DoubleComplexVector)OCX[1] * cData);
                    cData3 = cData5 * cData2;

                    for (int j = 0; j < NPoints; j++)
                        OCX[4][j] = new FloatComplex(cData3[j].Real,
                            cData3[j].Imag);

                    cData = (DoubleComplexVector)(OCX[1] * OCX[4]);
                    cData3 = cData4 * (DoubleComplexVector)sData[T21] * ((DoubleComplex)1.0 - cData * cData6);

                    for (int j = 0; j < NPoints; j++)
                        OCX[3][j] = new FloatComplex(cData3[j].Real,
                            cData3[j].Imag);

                }
                else
                {
                    // Mirror image for port 2: slot 10 from T22 through slots 6, 8 and 7, then
                    // slot 9 from T12.
                    cData = (DoubleComplexVector)(sData[T22] - OCX[6]);
                    cData2 = cData / ((DoubleComplexVector)OCX[8]
                        + (DoubleComplexVector)OCX[7] * cData);
                    cData3 = cData5 * cData2;

                    for (int j = 0; j < NPoints; j++)
                        OCX[10][j] = new FloatComplex(cData3[j].Real,
                            cData3[j].Imag);

                    cData = (DoubleComplexVector)(OCX[10] * OCX[7]);
                    cData3 = cData4 * (DoubleComplexVector)sData[T12] * ((DoubleComplex)1.0 - cData * cData6);

                    for (int j = 0; j < NPoints; j++)
                        OCX[9][j] = new FloatComplex(cData3[j].Real,
                            cData3[j].Imag);

                }
            }
            catch (Exception e)
            {
                throw new CalException("Exception occurred in CalMTRL4.Perform1P2PThruUpdate: " + e.ToString());
            }
        }
        #endregion
    }
}
