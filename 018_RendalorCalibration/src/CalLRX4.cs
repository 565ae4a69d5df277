/*
 * Sets up a four-port LRX calibration: it numbers the measurement arrays it will collect, sizes
 * the data store and seeds per-pair settings. It also maps any one port pair onto the generic x/y
 * working fields. An init overload sets the point and port counts, and for a channel also builds
 * the frequency list. initCommon then assigns every static array index in a fixed sequence, totals
 * NStandards, calls base.setupData and Rotate_init, and resets the per-pair dictionaries.
 * init_Quad copies one pair's indexes, error-term positions and string keys into the x/y fields,
 * so it relies on initCommon having run first, since before that every static index is still 0;
 * because these index fields are static, all instances share one layout.
 */
using System;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    [Serializable]
    partial class CalLRX4 : BaseCal
    {
        /// <summary>
        /// Each of these holds a position in the measurement data, not data itself. initCommon
        /// numbers them in declaration order, from T11 = 0 through T3444 = 33: six entries for
        /// T11..A2B2, six for each of the 13, 14, 23 and 24 groups, and four for the 34 group.
        /// </summary>
        private static int T11,    // LRX measurement arrays
          T12,
          T21,
          T22,
          A1B1, A2B2,
          T1311, T13, T31, T1333, T13A1B1, T13A3B3,
          T1411, T14, T41, T1444, T14A1B1, T14A4B4,
          T2322, T23, T32, T2333, T23A2B2, T23A3B3,
          T2422, T24, T42, T2444, T24A2B2, T24A4B4,
          T3433, T34, T43, T3444;

        /// <summary>
        /// initCommon numbers these 34 to 49, four per pair. Only pairs 13, 14, 23 and 24 have such
        /// a group, and init_Quad uses it for their Txx..Tyy.
        /// </summary>
        private static int R1311, R13, R31, R1333, R1411, R14, R41, R1444, // Band 2 Receiver Arrays
                   R2322, R23, R32, R2333, R2422, R24, R42, R2444;


        private static int Line1_11,  // 4 LRX connections on port 1
                         Line1_12,
                         Line1_21,
                         Line1_22,
                         Line1_A1B1,
                         Line1_A2B2;

        private static int Line2_11,  // 4 LRX connections on port 2
                         Line2_12,
                         Line2_21,
                         Line2_22,
                         Line2_A1B1,
                         Line2_A2B2;


        private static int Match1,
                         Match2;

        private static int Line1_Rxx,
                         Line1_Rxy,
                         Line1_Ryx,
                         Line1_Ryy;


        /// <summary>
        /// Number of distinct port pairs, recomputed by initCommon as 1 + 2 + ... + (NPorts - 1),
        /// which gives 6 for four ports.
        /// </summary>
        private static int numPaths = 0;
        private static bool foundFirstLRXBand = false;

        private static AC_MiddleTierPublic.MTEnum.BandNum FirstLRXBand;


        private static double ll;
        private static double ll1;
        private static double ll2;


        private static CenterSpace.NMath.Core.FloatComplexVector GLLine = null;


        private static CenterSpace.NMath.Core.DoubleComplexVector rm;
        private static CenterSpace.NMath.Core.DoubleComplexVector xm;
        private static double effLength;
        private static bool localShort = false;

        private static string
          strPathPort_x,
          strPathPort_y,
          strBandXLine,
          strBandXReciprocal,
          strBandYLine,
          strBandMatch;

        /// <summary>
        /// Starts as a single match.
        /// </summary>
        private static AC_MiddleTierPublic.MTEnum.LRXMatchType myMatchPort = AC_MiddleTierPublic.MTEnum.LRXMatchType.SINGLE_MATCH;
        private static string strMatchPort;

        private static bool LRXEnforcedPassivity = true;

        #region Constructor
        /// <summary>
        /// Does no setup of its own; indexes, data sizes and dictionaries are only ready after one
        /// of the init overloads has run.
        /// </summary>
        public CalLRX4()
        {
        }
        #endregion Constructor

        #region Individual Port Initialization
        /// <summary>
        /// Loads one port pair's settings into the generic x/y fields. There is no final else, so a
        /// CalPort value other than the six pairs handled here leaves every field with whatever an
        /// earlier call set.
        /// </summary>
        protected override void init_Quad(AC_MiddleTierPublic.MTEnum.CalPort thisPort)
        {
            try
            {
                if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.PORT_12)
                {
                    // The port numbers also become strings, "1" and "2" for this pair, which build
                    // the keys below.
                    xxport = 1;
                    yyport = 2;

                    strPathPort_x = xxport.ToString();
                    strPathPort_y = yyport.ToString();

                    // A port's own four terms (ED, EPS, ET, EPL) get the same indexes in every
                    // pair that includes it. For example, port 2 gets 6, 7, 8 and 4 here as y, and
                    // again as x for pairs 23 and 24. Only the ETxy, ETyx, EXxy and EXyx positions
                    // are specific to the pair.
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

                    // For pair 1-2 these give "T12", "X12", "X21", "S11R", "S12R", "S21R" and
                    // "S22R", and the same S keys ending in "C" below.
                    strPort = "T" + strPathPort_x + strPathPort_y;
                    strX12 = "X" + strPathPort_x + strPathPort_y;
                    strX21 = "X" + strPathPort_y + strPathPort_x;

                    strR11 = "S" + strPathPort_x + strPathPort_x + "R";
                    strR12 = "S" + strPathPort_x + strPathPort_y + "R";
                    strR21 = "S" + strPathPort_y + strPathPort_x + "R";
                    strR22 = "S" + strPathPort_y + strPathPort_y + "R";

                    strC11 = "S" + strPathPort_x + strPathPort_x + "C";
                    strC12 = "S" + strPathPort_x + strPathPort_y + "C";
                    strC21 = "S" + strPathPort_y + strPathPort_x + "C";
                    strC22 = "S" + strPathPort_y + strPathPort_y + "C";

                    // The XY and YX terms are numbered 1 to 6 in the order 12, 13, 14, 23, 24, 34,
                    // while the two adapter-match terms follow the pair's own port numbers.
                    enumxy = MTEnum.ErrorTerms.ET_XY_1;
                    enumyx = MTEnum.ErrorTerms.ET_YX_1;
                    enumLMx = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_1;
                    enumLMy = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_2;

                    // For this pair, Txx..Tyy and Rxx..Ryy point at the same T11..T22 indexes.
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
                } //port12

                else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.PORT_13)
                {
                    xxport = 1;
                    yyport = 3;

                    strPathPort_x = xxport.ToString();
                    strPathPort_y = yyport.ToString();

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

                    // Traced for pair 1-3, the keys come out as "T13", "X13", "X31", "S11R",
                    // "S13R", "S31R" and "S33R".
                    strPort = "T" + strPathPort_x + strPathPort_y;
                    strX12 = "X" + strPathPort_x + strPathPort_y;
                    strX21 = "X" + strPathPort_y + strPathPort_x;

                    strR11 = "S" + strPathPort_x + strPathPort_x + "R";
                    strR12 = "S" + strPathPort_x + strPathPort_y + "R";
                    strR21 = "S" + strPathPort_y + strPathPort_x + "R";
                    strR22 = "S" + strPathPort_y + strPathPort_y + "R";

                    strC11 = "S" + strPathPort_x + strPathPort_x + "C";
                    strC12 = "S" + strPathPort_x + strPathPort_y + "C";
                    strC21 = "S" + strPathPort_y + strPathPort_x + "C";
                    strC22 = "S" + strPathPort_y + strPathPort_y + "C";

                    enumxy = MTEnum.ErrorTerms.ET_XY_2;
                    enumyx = MTEnum.ErrorTerms.ET_YX_2;
                    enumLMx = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_1;
                    enumLMy = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_3;

                    // Here Txx..Tyy take the R13 receiver group (indexes 34 to 37), while Rxx..Ryy
                    // below take the T13 group (6 to 9). AxBx and AyBy come from that T13 group's
                    // two A entries (10 and 11).
                    Txx = R1311;
                    Txy = R13;
                    Tyx = R31;
                    Tyy = R1333;
                    AxBx = T13A1B1;
                    AyBy = T13A3B3;

                    Rxx = T1311;
                    Rxy = T13;
                    Ryx = T31;
                    Ryy = T1333;
                } //port13

                else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.PORT_14)
                {
                    xxport = 1;
                    yyport = 4;

                    strPathPort_x = xxport.ToString();
                    strPathPort_y = yyport.ToString();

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

                    strPort = "T" + strPathPort_x + strPathPort_y;
                    strX12 = "X" + strPathPort_x + strPathPort_y;
                    strX21 = "X" + strPathPort_y + strPathPort_x;

                    strR11 = "S" + strPathPort_x + strPathPort_x + "R";
                    strR12 = "S" + strPathPort_x + strPathPort_y + "R";
                    strR21 = "S" + strPathPort_y + strPathPort_x + "R";
                    strR22 = "S" + strPathPort_y + strPathPort_y + "R";

                    strC11 = "S" + strPathPort_x + strPathPort_x + "C";
                    strC12 = "S" + strPathPort_x + strPathPort_y + "C";
                    strC21 = "S" + strPathPort_y + strPathPort_x + "C";
                    strC22 = "S" + strPathPort_y + strPathPort_y + "C";

                    enumxy = MTEnum.ErrorTerms.ET_XY_3;
                    enumyx = MTEnum.ErrorTerms.ET_YX_3;
                    enumLMx = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_1;
                    enumLMy = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_4;

                    // Same split as pair 1-3: R14 group (38 to 41) for Txx..Tyy and T14 group (12
                    // to 15) for Rxx..Ryy.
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
                } //port14

                else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.PORT_23)
                {
                    xxport = 2;
                    yyport = 3;

                    strPathPort_x = xxport.ToString();
                    strPathPort_y = yyport.ToString();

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

                    strPort = "T" + strPathPort_x + strPathPort_y;
                    strX12 = "X" + strPathPort_x + strPathPort_y;
                    strX21 = "X" + strPathPort_y + strPathPort_x;

                    strR11 = "S" + strPathPort_x + strPathPort_x + "R";
                    strR12 = "S" + strPathPort_x + strPathPort_y + "R";
                    strR21 = "S" + strPathPort_y + strPathPort_x + "R";
                    strR22 = "S" + strPathPort_y + strPathPort_y + "R";

                    strC11 = "S" + strPathPort_x + strPathPort_x + "C";
                    strC12 = "S" + strPathPort_x + strPathPort_y + "C";
                    strC21 = "S" + strPathPort_y + strPathPort_x + "C";
                    strC22 = "S" + strPathPort_y + strPathPort_y + "C";

                    enumxy = MTEnum.ErrorTerms.ET_XY_4;
                    enumyx = MTEnum.ErrorTerms.ET_YX_4;
                    enumLMx = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_2;
                    enumLMy = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_3;

                    // Port 2 is x here, so EDx..EPxL take port 2's fixed set 6, 7, 8, 4 while the
                    // pair's T23 and R23 groups fill the array fields.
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

                } //port23

                else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.PORT_24)
                {
                    xxport = 2;
                    yyport = 4;

                    strPathPort_x = xxport.ToString();
                    strPathPort_y = yyport.ToString();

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

                    strPort = "T" + strPathPort_x + strPathPort_y;
                    strX12 = "X" + strPathPort_x + strPathPort_y;
                    strX21 = "X" + strPathPort_y + strPathPort_x;

                    strR11 = "S" + strPathPort_x + strPathPort_x + "R";
                    strR12 = "S" + strPathPort_x + strPathPort_y + "R";
                    strR21 = "S" + strPathPort_y + strPathPort_x + "R";
                    strR22 = "S" + strPathPort_y + strPathPort_y + "R";

                    strC11 = "S" + strPathPort_x + strPathPort_x + "C";
                    strC12 = "S" + strPathPort_x + strPathPort_y + "C";
                    strC21 = "S" + strPathPort_y + strPathPort_x + "C";
                    strC22 = "S" + strPathPort_y + strPathPort_y + "C";

                    enumxy = MTEnum.ErrorTerms.ET_XY_5;
                    enumyx = MTEnum.ErrorTerms.ET_YX_5;
                    enumLMx = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_2;
                    enumLMy = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_4;

                    // R24 group (46 to 49) for Txx..Tyy and T24 group (24 to 27) for Rxx..Ryy.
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


                } //port24

                else if (thisPort == AC_MiddleTierPublic.MTEnum.CalPort.PORT_34)
                {
                    xxport = 3;
                    yyport = 4;

                    strPathPort_x = xxport.ToString();
                    strPathPort_y = yyport.ToString();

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

                    strPort = "T" + strPathPort_x + strPathPort_y;
                    strX12 = "X" + strPathPort_x + strPathPort_y;
                    strX21 = "X" + strPathPort_y + strPathPort_x;

                    strR11 = "S" + strPathPort_x + strPathPort_x + "R";
                    strR12 = "S" + strPathPort_x + strPathPort_y + "R";
                    strR21 = "S" + strPathPort_y + strPathPort_x + "R";
                    strR22 = "S" + strPathPort_y + strPathPort_y + "R";

                    strC11 = "S" + strPathPort_x + strPathPort_x + "C";
                    strC12 = "S" + strPathPort_x + strPathPort_y + "C";
                    strC21 = "S" + strPathPort_y + strPathPort_x + "C";
                    strC22 = "S" + strPathPort_y + strPathPort_y + "C";

                    enumxy = MTEnum.ErrorTerms.ET_XY_6;
                    enumyx = MTEnum.ErrorTerms.ET_YX_6;
                    enumLMx = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_3;
                    enumLMy = MTEnum.ErrorTerms.ET_ADAPTER_MATCH_4;

                    // No R group is declared for pair 3-4, so both Txx..Tyy and Rxx..Ryy use the
                    // T34 group (30 to 33).
                    Txx = T3433;
                    Txy = T34;
                    Tyx = T43;
                    Tyy = T3444;
                    AxBx = A1B1;
                    AyBy = A2B2;

                    Rxx = T3433;
                    Rxy = T34;
                    Ryx = T43;
                    Ryy = T3444;
                } //port34
            }//try
            catch (Exception e)
            {
                // Any exception is rewrapped as a CalException whose message carries e.ToString(),
                // so the original type and stack trace survive in the text.
                throw new CalException("Exception occurred in init_Quad of CalLRX: " + e.ToString());
            }
        }	// init_Quad

        #region Class Properties


        /// <summary>
        /// A single value backed by m_ThruLength, separate from the per-pair myThruLength entries
        /// that initCommon resets to 0.
        /// </summary>
        public double ThruLength
        {
            get { return m_ThruLength; }
            set { m_ThruLength = value; }
        }
        #endregion Class Properties
        #endregion Individual Port Initialization

        #region Common Cal Initialization

        /// <summary>
        /// Set up data arrays for calibration measurements, etc
        /// Code placed in this function can be specific to each cal type.
        /// </summary>
        public override void init(int npts, int nPorts)
        {
            // Sets the port count explicitly, which initCommon then uses to size the LRX part of
            // the data. m_AllData and m_Freq are dropped before initCommon runs.
            NPoints = npts;
            NAppPoints = npts;
            NPorts = nPorts;
            m_AllData = null;
            m_Freq = null;

            initCommon(npts);
        }//init


        public override void init(int npts)
        {
            // Same as the overload above, with NPorts fixed at 4, so numPaths comes out as 6.
            NPoints = npts;
            NAppPoints = npts;
            NPorts = 4;
            m_AllData = null;
            m_Freq = null;
            initCommon(npts);
        }//init


        public override void init(AC_MiddleTierPublic.IChannelAccessPoint channelAccessPoint)
        {
            try
            {
                // NAppPoints keeps this application count even if a mode below replaces NPoints.
                NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
                NAppPoints = NPoints;
                NPorts = 4;
                m_AllData = null;
                double[] finalfreqlist = null;
                ChannelAccessPoint = channelAccessPoint;

                if (channelAccessPoint.IsCProfileDigitizerMode)
                {
                    // In C-profiling mode the point count comes from the display count instead.
                    NPoints = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
                    finalfreqlist = new double[NPoints];
                    // The array created just above is replaced by the profiling list, so that
                    // list's own length decides how many frequencies are stored.
                    finalfreqlist = channelAccessPoint.GetCProfilingFreqList().ToArray();
                }//if C- profiling
                else if (channelAccessPoint.CwMode.IsCwOn && !channelAccessPoint.IsCwDigitizerApp)
                {
                    // CW mode without the digitizer app collapses the sweep to one point at the CW
                    // frequency, so the loop runs once.
                    NPoints = 1;
                    finalfreqlist = new double[NPoints];
                    for (int i = 0; i < NPoints; i++)
                    {
                        finalfreqlist[i] = channelAccessPoint.CwMode.CwFrequency;
                    }
                }//CW mode
                else
                {
                    finalfreqlist = new double[NPoints];
                    if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PWR_SWEEPING_MODE1)
                    {
                        for (int i = 0; i < NPoints; i++)
                        {
                            // In this power-sweep mode every point repeats the one frequency at
                            // PwrSwpFreqIndex; with 3 points, all three entries hold the same
                            // value.
                            finalfreqlist[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < NPoints; i++)
                        {
                            // FrequencyIndexes maps each point to a position in FrequencyList;
                            // indexes {0, 2, 4}, for instance, take the first, third and fifth
                            // frequencies.
                            finalfreqlist[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                        }
                    }
                }

                m_Freq = null;
                // The list is stored under the key "FREQ" only after initCommon has reassigned the
                // indexes and called base.setupData.
                this.initCommon(NPoints);
                DataIn("FREQ", finalfreqlist);
            }
            catch (CalException)
            {
                // A CalException passes through unchanged so it is not wrapped twice. Any other
                // exception is rewrapped with only its Message, unlike init_Quad, which keeps the
                // whole ToString text.
                throw;
            }
            catch (Exception ex)
            {
                throw new CalException("Exception occurred in PerformCal of CalLRX: " + ex.Message);
            }
        }//init - normal app

        /// <summary>
        /// Lays out every measurement slot and rebuilds the per-pair settings; every init overload
        /// calls it after setting NPorts. The named indexes come first, then whole blocks are
        /// reserved from NPorts and numPaths, and NStandards ends up as the total.
        /// </summary>
        protected override void initCommon(int npts)
        {
            int i = 0;

            // Post-increment hands each field the current count and then advances it, so the order
            // of these lines is the numbering.
            T11 = i++;
            T12 = i++;
            T21 = i++;
            T22 = i++;
            A1B1 = i++;
            A2B2 = i++;

            // Now, off to Receiver cal
            T1311 = i++;
            T13 = i++;
            T31 = i++;
            T1333 = i++;
            T13A1B1 = i++;
            T13A3B3 = i++;
            T1411 = i++;
            T14 = i++;
            T41 = i++;
            T1444 = i++;
            T14A1B1 = i++;
            T14A4B4 = i++;
            T2322 = i++;
            T23 = i++;
            T32 = i++;
            T2333 = i++;
            T23A2B2 = i++;
            T23A3B3 = i++;
            T2422 = i++;
            T24 = i++;
            T42 = i++;
            T2444 = i++;
            T24A2B2 = i++;
            T24A4B4 = i++;
            T3433 = i++;
            T34 = i++;
            T43 = i++;
            T3444 = i++;

            // Receiver calibration arrays
            R1311 = i++;
            R13 = i++;
            R31 = i++;
            R1333 = i++;

            R1411 = i++;
            R14 = i++;
            R41 = i++;
            R1444 = i++;

            R2322 = i++;
            R23 = i++;
            R32 = i++;
            R2333 = i++;

            R2422 = i++;
            R24 = i++;
            R42 = i++;
            R2444 = i++;

            // At this point i is 50, covering all the named T and R indexes.
            NStandards = i;

            // The LRX blocks start after the named indexes; with four ports the first one adds 4 *
            // 2, bringing the count to 58.
            int j = NStandards;

            // Now, off to LRX cal
            j += NPorts * 2;  // Match1, Match2 etc

            // Counts pairs as 1 + 2 + ... + (NPorts - 1): four ports give 6, two ports give 1, and
            // one port leaves the loop unrun so numPaths stays 0.
            numPaths = 0;
            for (i = 2; i <= NPorts; i++)
            {
                numPaths += (i - 1);
            }
            // Two slots per pair, which brings four ports to 58 + 12 = 70.
            j += numPaths * 2;

            // Each pair then reserves five times numDeviceArraysPerBand slots, and each port five
            // times numArraysPerDeviceMatchPort.
            j += numPaths * (5 * numDeviceArraysPerBand);

            j += NPorts * (5 * numArraysPerDeviceMatchPort);

            // NStandards holds the full total before base.setupData and Rotate_init are called.
            NStandards = j;

            base.setupData();
            this.Rotate_init();

            // Both complex matrices, 4 x 4 and 3 x 3, are allocated anew on every init.
            ADET = new CenterSpace.NMath.Core.FloatComplexMatrix(4, 4);
            ADET1 = new CenterSpace.NMath.Core.FloatComplexMatrix(3, 3);

            // Every collection is cleared before being refilled, so repeated init calls do not
            // raise duplicate-key errors.
            myThruPorts.Clear();
            // myThruPorts stays empty after clearing, while every one of the six pairs gets a thru
            // length of 0.
            myThruLength.Clear();
            myThruLength.Add(MTEnum.CalPort.PORT_12, 0d);
            myThruLength.Add(MTEnum.CalPort.PORT_13, 0d);
            myThruLength.Add(MTEnum.CalPort.PORT_14, 0d);
            myThruLength.Add(MTEnum.CalPort.PORT_23, 0d);
            myThruLength.Add(MTEnum.CalPort.PORT_24, 0d);
            myThruLength.Add(MTEnum.CalPort.PORT_34, 0d);

            // Both collections are cleared first, then all six pairs are passed to addPortMethod
            // with LRX4.
            myCalPorts.Clear();
            myCalTypes.Clear();

            this.addPortMethod(MTEnum.CalPort.PORT_12, MTEnum.CalMethod.LRX4);
            this.addPortMethod(MTEnum.CalPort.PORT_13, MTEnum.CalMethod.LRX4);
            this.addPortMethod(MTEnum.CalPort.PORT_14, MTEnum.CalMethod.LRX4);
            this.addPortMethod(MTEnum.CalPort.PORT_23, MTEnum.CalMethod.LRX4);
            this.addPortMethod(MTEnum.CalPort.PORT_24, MTEnum.CalMethod.LRX4);
            this.addPortMethod(MTEnum.CalPort.PORT_34, MTEnum.CalMethod.LRX4);

            myRefPlane.Clear();
            // Every pair's reference plane starts at the front panel.
            myRefPlane.Add(MTEnum.CalPort.PORT_12, MTEnum.LRXRefPlaneLocation.FRONT_PANEL);
            myRefPlane.Add(MTEnum.CalPort.PORT_13, MTEnum.LRXRefPlaneLocation.FRONT_PANEL);
            myRefPlane.Add(MTEnum.CalPort.PORT_14, MTEnum.LRXRefPlaneLocation.FRONT_PANEL);
            myRefPlane.Add(MTEnum.CalPort.PORT_23, MTEnum.LRXRefPlaneLocation.FRONT_PANEL);
            myRefPlane.Add(MTEnum.CalPort.PORT_24, MTEnum.LRXRefPlaneLocation.FRONT_PANEL);
            myRefPlane.Add(MTEnum.CalPort.PORT_34, MTEnum.LRXRefPlaneLocation.FRONT_PANEL);

            myTrueThru.Clear();
            // Every pair starts with the true-thru flag off.
            myTrueThru.Add(MTEnum.CalPort.PORT_12, false);
            myTrueThru.Add(MTEnum.CalPort.PORT_13, false);
            myTrueThru.Add(MTEnum.CalPort.PORT_14, false);
            myTrueThru.Add(MTEnum.CalPort.PORT_23, false);
            myTrueThru.Add(MTEnum.CalPort.PORT_24, false);
            myTrueThru.Add(MTEnum.CalPort.PORT_34, false);
        } //init

        #endregion Common Cal Initialization

    }// CalLRX
} // namespace	
