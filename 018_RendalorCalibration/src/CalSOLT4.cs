/*
 * Applies error correction for a four-port SOLT calibration. initCommon gives each of the 76
 * calibration standards a fixed slot and resets the per-pair thru, reciprocal and sliding-load
 * settings. initCommon2 then slices the raw data block and publishes every standard's sData entry
 * under its field name in m_HashTable. init_Quad points the shared term-index fields at the 1-2
 * port pair. The rf_*_correction_q methods then read raw S-parameter buffers and use the
 * error-term rows in OCX to write corrected values into the matching output buffers, point by
 * point. initCommon must run before initCommon2 and init_Quad, because both read the slot numbers
 * it assigns.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using NMath = CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
    [Serializable]
    partial class CalSOLT4 : BaseCal
    {
        public CalSOLT4()
            : base()
        {

        }

        #region public stuff
        /// <summary>
        /// Stores one thru length in m_ThruLength. It is separate from the per-pair myThruLength
        /// map, which initCommon resets to zero for all six port pairs.
        /// </summary>
        public double ThruLength
        {
            get { return m_ThruLength; }
            set { m_ThruLength = value; }
        }

        /// <summary>
        /// When true, every correction loop below subtracts an isolation (EX) term from each
        /// transmission reading before dividing by a tracking term. When false, the raw
        /// transmission is divided directly.
        /// </summary>
        public override bool IncludeIsolation
        {
            get { return m_IncludeIsolation; }
            set
            {
                m_IncludeIsolation = value;
                // Assigns ErrorModel its current value so that its setter runs again after the
                // isolation flag changes. In this class that setter only stores the value.
                ErrorModel = m_errorModel;
            }
        }

        public override MTEnum.CalType ErrorModel
        {
            get { return m_errorModel; }
            set
            {
                m_errorModel = value;
            }
        }
        #endregion

        #region error terms
        System.Exception exx;
        #endregion

        #region std names

        /// <summary>
        /// Each name holds the slot of one standard, used to index sData and to lay out the raw
        /// block. Because the fields are static, all instances share them, and every call to
        /// initCommon rewrites them with the same numbers.
        /// </summary>
        protected static int L1, L2, L3, L4;
        protected static int O1, O2, O3, O4;
        protected static int S1, S2, S3, S4;
        protected static int T11, T12, T21, T22;
        protected static int X21, X12;
        protected static int T1311, T13, T31, T1333;
        protected static int X31, X13;
        protected static int T1411, T14, T41, T1444;
        protected static int X41, X14;
        protected static int T2322, T23, T32, T2333;
        protected static int X32, X23;
        protected static int T2422, T24, T42, T2444;
        protected static int X42, X24;
        protected static int T3433, T34, T43, T3444;
        protected static int X43, X34;
        // DUT TMMS phase angles for 4sol TMS.
        protected static int R1311, R13, R31, R1333;
        protected static int R1411, R14, R41, R1444;
        protected static int R2322, R23, R32, R2333;
        protected static int R2422, R24, R42, R2444;

        // for hbal calibrations 
        protected static int T13A1B1, T24A2B2, T13A3B3, T24A4B4;
        protected static int T14A1B1, T23A2B2, T14A4B4, T23A3B3;

        // for assur cal type
        protected static int ASSUR11, ASSUR12, ASSUR21, ASSUR22;
        protected static int ASSURxx, ASSURxy, ASSURyx, ASSURyy;
        #endregion

        protected override void initCommon(int npts)
        {
            // Slots 0 through 75 are assigned below, one per name, matching this count.
            // initCommon2 sizes the raw block as NStandards * npts, so adding a standard means
            // growing this count, the slot list and the key table together.
            NStandards = 76;
            ////	Read Standards for Cal
            L1 = 0;
            L2 = 1;
            L3 = 2;
            L4 = 3;
            O1 = 4;
            O2 = 5;
            O3 = 6;
            O4 = 7;
            S1 = 8;
            S2 = 9;
            S3 = 10;
            S4 = 11;
            T11 = 12;
            T12 = 13;
            T21 = 14;
            T22 = 15;

            // Each further port pair takes four consecutive slots in the pattern
            // T<pair><first><first>, T<pair>, T<reversed pair>, T<pair><second><second>. For
            // example, T1311=16, T13=17, T31=18, T1333=19, and pair 34 ends at 35.
            T1311 = 16;
            T13 = 17;
            T31 = 18;
            T1333 = 19;

            T1411 = 20;
            T14 = 21;
            T41 = 22;
            T1444 = 23;

            T2322 = 24;
            T23 = 25;
            T32 = 26;
            T2333 = 27;

            T2422 = 28;
            T24 = 29;
            T42 = 30;
            T2444 = 31;

            T3433 = 32;
            T34 = 33;
            T43 = 34;
            T3444 = 35;

            // Each X pair takes two slots, with the reversed name first, from 36 through 47.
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

            T13A1B1 = 48;
            T24A2B2 = 49;
            T13A3B3 = 50;
            T24A4B4 = 51;

            // The slot order here puts T23A3B3 at 54 before T14A4B4 at 55, which differs from the
            // declaration order. Index by name, not by position.
            T14A1B1 = 52;
            T23A2B2 = 53;
            T23A3B3 = 54;
            T14A4B4 = 55;

            ASSUR11 = 56;
            ASSUR12 = 57;
            ASSUR21 = 58;
            ASSUR22 = 59;

            // The R groups cover only pairs 13, 14, 23 and 24, four slots each, filling 60 through
            // 75 to match NStandards.
            R1311 = 60;
            R13 = 61;
            R31 = 62;
            R1333 = 63;

            R1411 = 64;
            R14 = 65;
            R41 = 66;
            R1444 = 67;

            R2322 = 68;
            R23 = 69;
            R32 = 70;
            R2333 = 71;

            R2422 = 72;
            R24 = 73;
            R42 = 74;
            R2444 = 75;

            setupData();
            // rotatable
            Rotate_init();
            //	create alternate matrices ...
            ADET = new NMath.FloatComplexMatrix(4, 4);
            ADET1 = new NMath.FloatComplexMatrix(3, 3);
            myThruPorts.Clear();

            // Clears the map first and then adds all six port pairs, so repeated initialisation
            // always starts from a zero thru length on every pair.
            myThruLength.Clear();
            myThruLength.Add(MTEnum.CalPort.Ports12, 0);
            myThruLength.Add(MTEnum.CalPort.Ports13, 0);
            myThruLength.Add(MTEnum.CalPort.Ports14, 0);
            myThruLength.Add(MTEnum.CalPort.Ports23, 0);
            myThruLength.Add(MTEnum.CalPort.Ports24, 0);
            myThruLength.Add(MTEnum.CalPort.Ports34, 0);
            myCalPorts.Clear();
            myCalTypes.Clear();
            PortCalMethod.Clear();

            // All six pairs start as not true-thru and, in the next block, as not internally
            // reciprocal.
            myTrueThru.Clear();
            myTrueThru.Add(MTEnum.CalPort.Ports12, false);
            myTrueThru.Add(MTEnum.CalPort.Ports13, false);
            myTrueThru.Add(MTEnum.CalPort.Ports14, false);
            myTrueThru.Add(MTEnum.CalPort.Ports23, false);
            myTrueThru.Add(MTEnum.CalPort.Ports24, false);
            myTrueThru.Add(MTEnum.CalPort.Ports34, false);

            myInternalReciprocal.Clear();
            myInternalReciprocal.Add(MTEnum.CalPort.Ports12, false);
            myInternalReciprocal.Add(MTEnum.CalPort.Ports13, false);
            myInternalReciprocal.Add(MTEnum.CalPort.Ports14, false);
            myInternalReciprocal.Add(MTEnum.CalPort.Ports23, false);
            myInternalReciprocal.Add(MTEnum.CalPort.Ports24, false);
            myInternalReciprocal.Add(MTEnum.CalPort.Ports34, false);

            // Sliding load is switched off on all four ports.
            setSlidingLoad(MTEnum.CalPort.Port1, false);
            setSlidingLoad(MTEnum.CalPort.Port2, false);
            setSlidingLoad(MTEnum.CalPort.Port3, false);
            setSlidingLoad(MTEnum.CalPort.Port4, false);

            // The list is created with capacity npts and then filled by initListLoad for the same
            // point count.
            ifreqbinTS = new List<int>(npts);
            initListLoad(ifreqbinTS, npts);
        }


        /// <summary>
        /// Depends on initCommon having set NStandards and every slot, since the range and all
        /// sData lookups below use them.
        /// </summary>
        protected override void initCommon2(int npts)
        {
            // set original data table, and storage area for converted cal stds ...	
            //  set this table for rf_nvm raw get and put into nvm
            m_RawCalStand = m_AllData[new NMath.Range(0, NStandards * npts - 1)];
            // create the unit models for std's in		
            setupStandardsModels();
            // correction model is "global" in this cal class instance
            //  this hash is required to accomodate the offset and/or sliding load cases
            m_HashTable.Add("L1", sData[L1]);
            m_HashTable.Add("L2", sData[L2]);
            m_HashTable.Add("L3", sData[L3]);
            m_HashTable.Add("L4", sData[L4]);
            m_HashTable.Add("O1", sData[O1]);
            m_HashTable.Add("O2", sData[O2]);
            m_HashTable.Add("O3", sData[O3]);
            m_HashTable.Add("O4", sData[O4]);
            m_HashTable.Add("S1", sData[S1]);
            m_HashTable.Add("S2", sData[S2]);
            m_HashTable.Add("S3", sData[S3]);
            m_HashTable.Add("S4", sData[S4]);

            // Each key is the field name of its slot, so a lookup by name reaches the same sData
            // entry as indexing by the slot number.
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

            // for hyrid balance signal paths
            m_HashTable.Add("T13A1B1", sData[T13A1B1]);
            m_HashTable.Add("T24A2B2", sData[T24A2B2]);
            m_HashTable.Add("T13A3B3", sData[T13A3B3]);
            m_HashTable.Add("T24A4B4", sData[T24A4B4]);

            m_HashTable.Add("T14A1B1", sData[T14A1B1]);
            m_HashTable.Add("T23A2B2", sData[T23A2B2]);
            m_HashTable.Add("T23A3B3", sData[T23A3B3]);
            m_HashTable.Add("T14A4B4", sData[T14A4B4]);

            // for ASSUR cal type
            m_HashTable.Add("ASSUR11", sData[ASSUR11]);
            m_HashTable.Add("ASSUR12", sData[ASSUR12]);
            m_HashTable.Add("ASSUR21", sData[ASSUR21]);
            m_HashTable.Add("ASSUR22", sData[ASSUR22]);
        }


        

        /// <summary>
        /// Points the generic x/y term and standard indices at the 1-2 port pair, with x as port 1
        /// and y as port 2. The shared correction methods below then read only these fields.
        /// </summary>
        protected void init_Quad()
        {

            // The twelve error-term rows in OCX are numbered 0 through 11, each used once across
            // EDx, EPxS, ETxx, ETyx, EPyL, EXyx, EDy, EPyS, ETyy, ETxy, EPxL and EXxy.
            EDx = 0;
            EDy = 6;
            // These copy the static slot values at the moment of the call. If init_Quad ran before
            // initCommon, they would keep the default of zero.
            Tyy = T22;
            Txx = T11;
            Txy = T12;
            Tyx = T21;

            EPxS = 1;
            EPyS = 7;

            ETxy = 9;
            ETyx = 3;
            ETxx = 2;
            ETyy = 8;

            EPxL = 10;
            EPyL = 4;

            // The string names match keys added to m_HashTable in initCommon2, so lookups by name
            // reach the same data as the slot numbers above.
            strPort = "T12";
            strPort11 = "T11";
            strPort12 = "T12";
            strPort21 = "T21";
            strPort22 = "T22";

            EXxy = 11;
            EXyx = 5;

            strX12 = "X12";
            strX21 = "X21";

            // The hbal slots T14A1B1 and T24A2B2 serve as the x and y hybrid paths for this pair.
            AxBx = T14A1B1;
            AyBy = T24A2B2;

            // The raw and corrected S-parameter name pairs use the R and C suffixes for the four
            // positions of the pair.
            strR11 = "S11R";
            strR12 = "S12R";
            strR21 = "S21R";
            strR22 = "S22R";

            strC11 = "S11C";
            strC12 = "S12C";
            strC21 = "S21C";
            strC22 = "S22C";

        }

        /// <summary>
        /// Corrects transmission only, over points srtindex to srtindex + npoints - 1, writing Smnc
        /// from Smnr. No match terms are applied, so each result is just an offset and a scale.
        /// </summary>
        protected override void rf_TransFreq_correction_q(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            // By default the yx tracking and isolation rows are used. TRANSFREQ21 switches both to
            // the xy rows.
            int ETxxyy = ETyx;
            int EXxxyy = EXyx;
            if (myModel == MTEnum.CalType.TRANSFREQ21)
            {
                ETxxyy = ETxy;
                EXxxyy = EXxy;
            }
            NMath.FloatComplex temp;
            int j = 0;
            int endindex = srtindex + npoints;
            // Example with isolation on: raw 0.5, EX 0.1 and ET 2 give (0.5 - 0.1) / 2 = 0.2. With
            // isolation off, the same reading gives 0.25.
            if (IncludeIsolation)
            {
                for (int i = srtindex; i < endindex; i++)
                {
                    // get_imap turns the buffer index i into the OCX column j, so the buffer and
                    // the coefficient arrays can be indexed differently.
                    j = get_imap(i);
                    temp = (Smnr[i] - OCX[EXxxyy][j]) / OCX[ETxxyy][j];
                    Smnc[i] = temp;
                }
            }
            else
            {
                for (int i = srtindex; i < endindex; i++)
                {
                    j = get_imap(i);
                    temp = Smnr[i] / OCX[ETxxyy][j];
                    Smnc[i] = temp;
                }
            }
        }

        /// <summary>
        /// Corrects one reflection and one transmission for a one-path measurement, writing Snnc
        /// and Smnc from Snnr and Smnr over the given point range.
        /// </summary>
        protected override void rf_1P2P_correction_q(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            int EDxx = EDx;
            int ETxxyy = ETxx;
            int EPxxyy = EPxS;
            int ETyxxy = ETyx;
            int EXxyyx = EXyx;
            // ONEPORT2 switches every term to the y side: directivity, tracking and source match.
            // The transmission terms swap to the xy rows.
            if (myModel == MTEnum.CalType.ONEPORT2)
            {
                EDxx = EDy;
                ETxxyy = ETyy;
                EPxxyy = EPyS;
                EXxyyx = EXxy;
                ETyxxy = ETxy;
            }
            NMath.FloatComplex t1, t2, w, jw;
            int j = 0;
            int endindex = srtindex + npoints;
            if (IncludeIsolation)
            {
                for (int i = srtindex; i < endindex; i++)
                {
                    j = get_imap(i);
                    // Removes directivity and tracking from the reflection, then divides by 1 + t1
                    // * EP to remove source match. Example: ED = 0, ET = 1 and EP = 0.1 with a raw
                    // 0.5 give t2 = 1.05 and w ≈ 0.476.
                    t1 = (Snnr[i] - OCX[EDxx][j]) / OCX[ETxxyy][j];
                    t2 = 1 + t1 * OCX[EPxxyy][j];
                    w = t1 / t2;
                    // Transmission shares the same 1 + t1 * EP denominator as the reflection, so
                    // the two corrections are computed together for each point.
                    jw = (Smnr[i] - OCX[EXxyyx][j]) / OCX[ETyxxy][j];
                    t1 = jw / t2;
                    Snnc[i] = w;
                    Smnc[i] = t1;
                }
            }
            else
            {
                for (int i = srtindex; i < endindex; i++)
                {
                    j = get_imap(i);
                    t1 = (Snnr[i] - OCX[EDxx][j]) / OCX[ETxxyy][j];
                    t2 = 1 + t1 * OCX[EPxxyy][j];
                    w = t1 / t2;
                    jw = Smnr[i] / OCX[ETyxxy][j];
                    t1 = jw / t2;
                    Snnc[i] = w;
                    Smnc[i] = t1;
                }
            }
        }

        /// <summary>
        /// Full 12-term correction of a two-port pair. It reads Sxxr, Sxyr, Syxr and Syyr and
        /// writes Sxxc, Sxyc, Syxc and Syyc for every point from srtindex up to srtindex + npoints.
        /// </summary>
        protected override void rf_12_term_correction_q(int srtindex, int npoints)
        {
            int j = 0;
            int endindex = srtindex + npoints;
            for (int i = srtindex; i < endindex; i++)
            {
                j = get_imap(i);
                if (IncludeIsolation)
                {
                    // a11 through d22 are not locals but fields, so each point overwrites the
                    // intermediates left by the previous point and by any other method that uses
                    // them.
                    a11 = (Sxxr[i] - OCX[EDx][j]) / OCX[ETxx][j];        // a11=(S11r-ED)/ET
                    a12 = (Sxyr[i] - OCX[EXxy][j]) / OCX[ETxy][j];       // a12=S12r/ET
                    a21 = (Syxr[i] - OCX[EXyx][j]) / OCX[ETyx][j];           // a21=S21r/ET
                    a22 = (Syyr[i] - OCX[EDy][j]) / OCX[ETyy][j];        // a22=(S22r-ED)/ET
                    // Builds matrix B from the normalised values and the match terms: the source
                    // terms on the diagonal, with the load terms EPxL and EPyL scaling the
                    // off-diagonal transmissions.
                    b11 = a11 * OCX[EPxS][j] + 1;                          // [b]matrix
                    b12 = OCX[EPxL][j] * a12;
                    b21 = OCX[EPyL][j] * a21;
                    b22 = a22 * OCX[EPyS][j] + 1;

                    // Each corrected value is a ratio of determinants, where one row of B is
                    // replaced by a row of A, with the helper taking its four arguments as two
                    // rows. If all match terms are zero, B is the identity and d is 1, so d11 is
                    // a11 and d12 is a12.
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
                    a11 = (Sxxr[i] - OCX[EDx][j]) / OCX[ETxx][j];       // a11=(S11r-ED)/ET
                    a12 = Sxyr[i] / OCX[ETxy][j];        // a12=S12r/ET
                    a21 = Syxr[i] / OCX[ETyx][j];        // a21=S21r/ET
                    a22 = (Syyr[i] - OCX[EDy][j]) / OCX[ETyy][j];       // a22=(S22r-ED)/ET
                    b11 = a11 * OCX[EPxS][j] + 1;                          // [b]matrix
                    b12 = OCX[EPxL][j] * a12;
                    b21 = OCX[EPyL][j] * a21;
                    b22 = a22 * OCX[EPyS][j] + 1;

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

        /// <summary>
        /// Same 12-term scheme as above, but the transmission tracking comes from calcETyxTMS and
        /// calcETxyTMS. Frequency-converted sweeps take a separate path instead.
        /// </summary>
        protected override void rf_12_term_correctionTMS_q(int srtindex, int npoints)
        {
            // Under a frequency-converted sweep the buffers are fetched per display point, so
            // control passes wholly to the MFGC variant and the loop below is skipped.
            if (ChannelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.FrequencyConverted)     // MFGC support
            {
                rf_12_term_correctionTMS_qWithMFGC(srtindex, npoints);
            }
            else
            {
                int imap = 0;
                int endindex = srtindex + npoints;
                for (int i = srtindex; i < endindex; i++)
                {
                    imap = get_imap(i);
                    //set ETxy phase to be that of ETyx, and itself works for TRL
                    NMath.FloatComplex ETyxp = calcETyxTMS(imap);
                    NMath.FloatComplex ETxyp = calcETxyTMS(imap);
                    // Here b12 and b21 use the source-match terms EPxS and EPyS. The plain 12-term
                    // method uses EPxL and EPyL in these positions.
                    NMath.FloatComplex EPxSp = OCX[EPxS][imap];
                    NMath.FloatComplex EPySp = OCX[EPyS][imap];

                    if (IncludeIsolation)
                    {
                        a11 = (Sxxr[i] - OCX[EDx][imap]) / OCX[ETxx][imap];     // a11=(S11r-ED)/ET
                        a12 = (Sxyr[i] - OCX[EXxy][imap]) / ETxyp;  // a12=S12r/ET
                        a21 = (Syxr[i] - OCX[EXyx][imap]) / ETyxp;      // a21=S21r/ET
                        a22 = (Syyr[i] - OCX[EDy][imap]) / OCX[ETyy][imap];     // a22=(S22r-ED)/ET
                        b11 = a11 * OCX[EPxS][imap] + 1;                          // [b]matrix
                        b12 = EPxSp * a12;
                        b21 = EPySp * a21;
                        b22 = a22 * OCX[EPyS][imap] + 1;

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
                        a11 = (Sxxr[i] - OCX[EDx][imap]) / OCX[ETxx][imap];     // a11=(S11r-ED)/ET
                        a12 = Sxyr[i] / ETxyp; 	    // a12=S12r/ET
                        a21 = Syxr[i] / ETyxp;   	// a21=S21r/ET
                        a22 = (Syyr[i] - OCX[EDy][imap]) / OCX[ETyy][imap];     // a22=(S22r-ED)/ET

                        b11 = a11 * OCX[EPxS][imap] + 1;                          // [b]matrix
                        b12 = EPxSp * a12;
                        b21 = EPySp * a21;
                        b22 = a22 * OCX[EPyS][imap] + 1;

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
        }                        

        // run-time calcs, type does not matter, coefficients in arrays eliminate need ...
        //   at this point in code, correction Model has been determined, and is in ErrrorModel - property
        protected void rf_12_term_correctionTMS_qWithMFGC(int srtindex, int npoints)
        {
            // Applies the same TMS correction to the frequency-converted buffers for the active
            // pair, writing corrected values back into buffers obtained the same way.
            int j = 0;
            int endindex = srtindex + npoints;
            // Loops over every display point, whatever srtindex is. srtindex and npoints bound
            // only the inner loop over each point's buffers.
            for (int i = 0; i < ChannelAccessPoint.PostProcessingParam.DisplayNumPoints; i++)
            {
                List<NMath.FloatComplex> s11r, s12r, s21r, s22r, s11c, s12c, s21c, s22c;
                // Picks the raw and corrected buffers for the active pair, with the lower port
                // mapped to x and the higher to y. For example, Ports24 reads S22, S24, S42 and
                // S44.
                switch (CalPort)
                {
                    case MTEnum.CalPort.Ports12:
                        s11r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S11R, 0, i);
                        s12r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S12R, 0, i);
                        s21r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S21R, 0, i);
                        s22r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S22R, 0, i);
                        s11c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S11C, 0, i);
                        s12c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S12C, 0, i);
                        s21c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S21C, 0, i);
                        s22c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S22C, 0, i);
                        break;
                    case MTEnum.CalPort.Ports13:
                        s11r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S11R, 0, i);
                        s12r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S13R, 0, i);
                        s21r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S31R, 0, i);
                        s22r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S33R, 0, i);
                        s11c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S11C, 0, i);
                        s12c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S13C, 0, i);
                        s21c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S31C, 0, i);
                        s22c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S33C, 0, i);
                        break;
                    case MTEnum.CalPort.Ports14:
                        s11r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S11R, 0, i);
                        s12r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S14R, 0, i);
                        s21r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S41R, 0, i);
                        s22r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S44R, 0, i);
                        s11c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S11C, 0, i);
                        s12c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S14C, 0, i);
                        s21c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S41C, 0, i);
                        s22c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S44C, 0, i);
                        break;
                    case MTEnum.CalPort.Ports24:
                        s11r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S22R, 0, i);
                        s12r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S24R, 0, i);
                        s21r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S42R, 0, i);
                        s22r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S44R, 0, i);
                        s11c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S22C, 0, i);
                        s12c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S24C, 0, i);
                        s21c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S42C, 0, i);
                        s22c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S44C, 0, i);
                        break;
                    case MTEnum.CalPort.Ports34:
                        s11r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S33R, 0, i);
                        s12r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S34R, 0, i);
                        s21r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S43R, 0, i);
                        s22r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S44R, 0, i);
                        s11c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S33C, 0, i);
                        s12c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S34C, 0, i);
                        s21c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S43C, 0, i);
                        s22c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S44C, 0, i);
                        break;
                    // Ports23 and any other pair value, including single ports, fall through to
                    // the 2-3 buffers.
                    case MTEnum.CalPort.Ports23:
                    default:
                        s11r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S22R, 0, i);
                        s12r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S23R, 0, i);
                        s21r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S32R, 0, i);
                        s22r = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S33R, 0, i);
                        s11c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S22C, 0, i);
                        s12c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S23C, 0, i);
                        s21c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S32C, 0, i);
                        s22c = GetAppropriateBufferForMixedMode(MTEnum.SparamTableEnum.S33C, 0, i);
                        break;
                }

                // All inner entries of one display point use OCX column i, rather than a column
                // from get_imap.
                j = i;
                for (int ii = srtindex; ii < endindex; ii++)
                {
                    // These values depend only on j, which is fixed for the whole inner loop, so
                    // they are the same for every ii of one display point.
                    NMath.FloatComplex ETyxp = calcETyxTMS(j);
                    NMath.FloatComplex ETxyp = calcETxyTMS(j);
                    NMath.FloatComplex EPxSp = OCX[EPxS][j];
                    NMath.FloatComplex EPySp = OCX[EPyS][j];


                    if (IncludeIsolation)
                    {
                        a11 = (s11r[ii] - OCX[EDx][j]) / OCX[ETxx][j];     // a11=(S11r-ED)/ET
                        a12 = (s12r[ii] - OCX[EXxy][j]) / ETxyp; // a12=S12r/ET
                        a21 = (s21r[ii] - OCX[EXyx][j]) / ETyxp;   // a21=S21r/ET
                        a22 = (s22r[ii] - OCX[EDy][j]) / OCX[ETyy][j];     // a22=(S22r-ED)/ET
                        b11 = a11 * OCX[EPxS][j] + 1;                          // [b]matrix
                        b12 = EPxSp * a12;
                        b21 = EPySp * a21;
                        b22 = a22 * OCX[EPyS][j] + 1;

                        d = calculate_determinant2x2(b11, b12, b21, b22);
                        d11 = calculate_determinant2x2(a11, a12, b21, b22);
                        d12 = calculate_determinant2x2(b11, b12, a11, a12);
                        d21 = calculate_determinant2x2(a21, a22, b21, b22);
                        d22 = calculate_determinant2x2(b11, b12, a21, a22);
                        // The results go into the list returned by
                        // GetAppropriateBufferForMixedMode for this point, so the buffers are
                        // updated in place.
                        s11c[ii] = d11 / d;
                        s12c[ii] = d12 / d;
                        s21c[ii] = d21 / d;
                        s22c[ii] = d22 / d;
                    }
                    else
                    {
                        a11 = (s11r[ii] - OCX[EDx][j]) / OCX[ETxx][j];     // a11=(S11r-ED)/ET
                        a12 = s12r[ii] / ETxyp; 	    // a12=S12r/ET
                        a21 = s21r[ii] / ETyxp;   	// a21=S21r/ET
                        a22 = (s22r[ii] - OCX[EDy][j]) / OCX[ETyy][j];     // a22=(S22r-ED)/ET

                        b11 = a11 * OCX[EPxS][j] + 1;                          // [b]matrix
                        b12 = EPxSp * a12;
                        b21 = EPySp * a21;
                        b22 = a22 * OCX[EPyS][j] + 1;

                        d = calculate_determinant2x2(b11, b12, b21, b22);
                        d11 = calculate_determinant2x2(a11, a12, b21, b22);
                        d12 = calculate_determinant2x2(b11, b12, a11, a12);
                        d21 = calculate_determinant2x2(a21, a22, b21, b22);
                        d22 = calculate_determinant2x2(b11, b12, a21, a22);
                        s11c[ii] = d11 / d;
                        s12c[ii] = d12 / d;
                        s21c[ii] = d21 / d;
                        s22c[ii] = d22 / d;
                    }
                }
            }
        }

        // this handles the TRACK Port cases, cal off 34/32 , use 12/13/14
        private NMath.FloatComplex calcETyxTMS(int imap)
        {
            try
            {
               
                // Scales ETyx by ETyy / (ETyy + EDy * (EPyL - EPyS)). When EPyL equals EPyS, the
                // ratio is 1 and ETyx is returned unchanged. For example, ETyy = 1, EDy = 0.1,
                // EPyL = 0.3 and EPyS = 0.1 give a divisor of 1.02.
                NMath.FloatComplex temp1 = OCX[ETyx][imap] * OCX[ETyy][imap];
                NMath.FloatComplex temp2 = OCX[ETyy][imap] + OCX[EDy][imap] * (OCX[EPyL][imap] - OCX[EPyS][imap]);
                return temp1 / temp2;
            }
            catch
            {
                // If anything in the calculation throws, a unit value is returned. The callers
                // then divide the transmission by 1 at that point.
                return (NMath.FloatComplex)1;
            }

        }
    }
}
