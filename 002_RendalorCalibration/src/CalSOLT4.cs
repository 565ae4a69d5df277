/*
 * Holds the slot numbers and error-term row selections for a calibration across four ports, and
 * applies stored error terms to raw measurements to produce corrected ones. An init overload sets
 * the point count and always four ports, then initCommon gives each of 76 standards a fixed slot
 * and resets the per-pair thru lengths, true-thru flags and sliding-load flags. initCommon2 later
 * cuts the raw standards out of m_AllData and registers each standard's data under its name.
 * Before a correction routine runs, init_Quad picks the OCX rows and names for one port pair. The
 * routines read those selections for every point in a given index span.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using AC_MiddleTierPublic;

namespace Rendalor.Calibration
{
    /// <summary>
    /// The slot numbers below are static, so every instance shares them and they are not part of
    /// the serialized state; initCommon assigns them again on each init.
    /// </summary>
    [Serializable()]
    class CalSOLT4 : BaseCal
    {
        Exception exx;

        /// <summary>
        /// Plain get/set wrapper over m_ThruLength.
        /// </summary>
        public double ThruLength { get { return m_ThruLength; } set { m_ThruLength = value; } }

        /// <summary>
        /// Does no setup; the init overloads prepare the instance.
        /// </summary>
        public CalSOLT4()
        {

        }

        /// <summary>
        /// PUBLIC Property IncludeIsolation
        /// </summary>
        public override bool IncludeIsolation { get { return m_IncludeIsolation; } set { m_IncludeIsolation = value; ErrorModel = m_errorModel; } }

        /// <summary>
        /// PUBLIC Property errorModel
        /// </summary>
        public override MTEnum.CalType ErrorModel { get { return m_errorModel; } set { m_errorModel = value; } }



        #region protected_variables
        // Defined Standards need to be set
        protected static int L1, L2, L3, L4;
        /// <summary>
        /// O1..O4 take slots 4..7; L1..L4 take 0..3 and S1..S4 take 8..11, one per port.
        /// </summary>
        protected static int O1, O2, O3, O4;     //used for TRM
        protected static int S1, S2, S3, S4;
        /// <summary>
        /// Each thru group is four consecutive slots in the order init_Quad reads them as Txx, Txy,
        /// Tyx, Tyy; for ports 1 and 2 that is T11, T12, T21, T22 at slots 12..15.
        /// </summary>
        protected static int T11, T12, T21, T22;  // through 12
        protected static int T1311, T13, T31, T1333; //through 13
        protected static int T1411, T14, T41, T1444;  // through 14
        protected static int T2322, T23, T32, T2333;    //through 23
        protected static int T2422, T24, T42, T2444;    //through 24
        protected static int T3433, T34, T43, T3444;  // through 34
        /// <summary>
        /// Paired X slots per port pair, 36..47; init_Quad names them through strX12 and strX21 in
        /// the order "X12"/"X21" for the pair.
        /// </summary>
        protected static int X21, X12;
        protected static int X31, X13;
        protected static int X41, X14;
        protected static int X32, X23;
        protected static int X42, X24;
        protected static int X43, X34;
        /// <summary>
        /// Slots 48..55; init_Quad picks two of them as AxBx and AyBy for each port pair.
        /// </summary>
        protected static int T13A1B1;
        protected static int T24A2B2;
        protected static int T13A3B3;
        protected static int T24A4B4;
        protected static int T14A1B1;
        protected static int T23A2B2;
        protected static int T23A3B3;
        protected static int T14A4B4;
        /// <summary>
        /// Slots 56..59, registered under their own names in initCommon2.
        /// </summary>
        protected static int ASSUR11;
        protected static int ASSUR12;
        protected static int ASSUR21;
        protected static int ASSUR22;
        protected static int LL1, LL2, LL3, LL4;  //used for IMPROVED THRU
        protected static int LLL1, LLL2, LLL3, LLL4;
        /// <summary>
        /// R groups take slots 60..75 in the order Rxx, Rxy, Ryx, Ryy; only pairs 13, 14, 23 and 24
        /// have one.
        /// </summary>
        protected static int R1311, R13, R31, R1333; //used for SHORT THRU 13
        protected static int R1411, R14, R41, R1444; //used for SHORT THRU 14
        protected static int R2322, R23, R32, R2333; //used for SHORT THRU 23
        protected static int R2422, R24, R42, R2444; //used for SHORT THRU 24

        protected static int TLxx, TLxy, TLyx, TLyy, TL11, TL12, TL21, TL22;
        protected static int TLLxx, TLLxy, TLLyx, TLLyy, TLL11, TLL12, TLL21, TLL22;
        protected static int TLLLxx, TLLLxy, TLLLyx, TLLLyy, TLLL11, TLLL12, TLLL21, TLLL22;
        protected static int ASSURxx, ASSURxy, ASSURyx, ASSURyy;
        #endregion

        /// <summary>
        /// Initialize the class
        /// </summary>
        /// <param name="npts"></param>
        protected override void initCommon(int npts)
        {
            // 76 is the number of slots assigned below (0..75); initCommon2 relies on it to size
            // the raw-standard slice.
            NStandards = 76;
            L1 = 0; L2 = 1; L3 = 2; L4 = 3;
            O1 = 4; O2 = 5; O3 = 6; O4 = 7;
            S1 = 8; S2 = 9; S3 = 10; S4 = 11;
            T11 = 12; T12 = 13; T21 = 14; T22 = 15;
            T1311 = 16; T13 = 17; T31 = 18; T1333 = 19;
            T1411 = 20; T14 = 21; T41 = 22; T1444 = 23;
            T2322 = 24; T23 = 25; T32 = 26; T2333 = 27;
            T2422 = 28; T24 = 29; T42 = 30; T2444 = 31;
            T3433 = 32; T34 = 33; T43 = 34; T3444 = 35;
            X21 = 36; X12 = 37; X31 = 38; X13 = 39; X41 = 40; X14 = 41;
            X32 = 42; X23 = 43; X42 = 44; X24 = 45; X43 = 46; X34 = 47;
            T13A1B1 = 48; T24A2B2 = 49; T13A3B3 = 50; T24A4B4 = 51; T14A1B1 = 52; T23A2B2 = 53;
            T23A3B3 = 54; T14A4B4 = 55;
            ASSUR11 = 56; ASSUR12 = 57; ASSUR21 = 58; ASSUR22 = 59;
            R1311 = 60; R13 = 61; R31 = 62; R1333 = 63;
            R1411 = 64; R14 = 65; R41 = 66; R1444 = 67;
            R2322 = 68; R23 = 69; R32 = 70; R2333 = 71;
            R2422 = 72; R24 = 73; R42 = 74; R2444 = 75;
            // Runs after all slot numbers are set, so the base setup and rotation init see the
            // final static values.
            base.setupData();
            Rotate_init();

            // Fresh single-precision complex matrices, 4x4 in ADET and 3x3 in ADET1, replace any
            // left from an earlier init.
            ADET = new FloatComplexMatrix(4, 4);
            ADET1 = new FloatComplexMatrix(3, 3);

            // Clearing first means a repeated init starts again from exactly the six port-pair
            // entries below, each with a thru length of 0.0.
            myThruPorts.Clear();
            myThruLength.Clear();
            myThruLength.Add(MTEnum.CalPortBit.PORTS_12, 0.0);
            myThruLength.Add(MTEnum.CalPortBit.PORTS_13, 0.0);
            myThruLength.Add(MTEnum.CalPortBit.PORTS_14, 0.0);
            myThruLength.Add(MTEnum.CalPortBit.PORTS_23, 0.0);
            myThruLength.Add(MTEnum.CalPortBit.PORTS_24, 0.0);
            myThruLength.Add(MTEnum.CalPortBit.PORTS_34, 0.0);


            // Port, type and method selections from any earlier calibration are dropped; only the
            // true-thru flags are refilled, all false.
            myCalPorts.Clear();
            myCalTypes.Clear();
            myCalMethods.Clear();
            myCalMethods2.Clear();
            myTrueThru.Clear();
            myTrueThru.Add(MTEnum.CalPortBit.PORTS_12, false);
            myTrueThru.Add(MTEnum.CalPortBit.PORTS_13, false);
            myTrueThru.Add(MTEnum.CalPortBit.PORTS_14, false);
            myTrueThru.Add(MTEnum.CalPortBit.PORTS_23, false);
            myTrueThru.Add(MTEnum.CalPortBit.PORTS_24, false);
            myTrueThru.Add(MTEnum.CalPortBit.PORTS_34, false);

            // Sliding loads start off on all four ports.
            setSlidingLoad(MTEnum.CalPortBit.PORT_1, false);
            setSlidingLoad(MTEnum.CalPortBit.PORT_2, false);
            setSlidingLoad(MTEnum.CalPortBit.PORT_3, false);
            setSlidingLoad(MTEnum.CalPortBit.PORT_4, false);
            // Capacity npts is only a size hint; initListLoad then fills the list for npts points.
            ifreqbinTS = new List<int>(npts);

            initListLoad(ifreqbinTS, npts);
        }

        protected override void initCommon2(int npts)
        {
            // NMath Range ends are inclusive, so this takes the first NStandards*npts values; for
            // npts = 201 that is Range(0, 15275), 15276 values.
            m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];
            // Runs before the table is filled, since each entry below reads sData at a standard's
            // slot.
            setupStandardsModels();

            // Each of the 76 slots is registered exactly once, under the same text as its field
            // name, so other code can fetch a standard by name such as "T13" instead of by slot
            // number.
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
            m_HashTable.Add("ASSUR11", sData[ASSUR11]);
            m_HashTable.Add("ASSUR12", sData[ASSUR12]);
            m_HashTable.Add("ASSUR21", sData[ASSUR21]);
            m_HashTable.Add("ASSUR22", sData[ASSUR22]);
        }

        /// <summary>
        /// Sets the same rows, standards and names as the PORTS_12 case of init_Quad(thisPort), but
        /// leaves enumxy, enumyx, enumLMx, enumLMy, xxport, yyport and Rxx..Ryy as they were.
        /// </summary>
        protected void init_Quad()
        {
            EDx = 0;
            EDy = 6;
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
            strPort = "T12";
            strPort11 = "T11";
            strPort12 = "T12";
            strPort21 = "T21";
            strPort22 = "T22";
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
        }

        /// <summary>
        /// Transmission-only correction for indices srtindex up to srtindex + npoints - 1. Each
        /// point maps through m_freqMap to its frequency bin j, then Smnc = (Smnr - OCX[isolation
        /// row][j]) / OCX[tracking row][j], or Smnr / OCX[tracking row][j] without isolation. The
        /// rows come from the last init_Quad call. Example: srtindex = 10 and npoints = 5 correct
        /// indices 10..14.
        /// </summary>
        protected override void rf_TransFreq_correction_q(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            // The yx rows are the default; TypeA switches to the xy tracking and isolation rows.
            int etyx = ETyx;
            int exyx = EXyx;
            if (myModel == MTEnum.CalType.TypeA)
            {
                etyx = ETxy;
                exyx = EXxy;
            }
            FloatComplex Z;
            int j = 0;

            int ixstop = srtindex + npoints;

            // The isolation choice is made once for the whole span, so the loop holds no per-point
            // branch.
            if (IncludeIsolation)
            {
                for (int ix = srtindex; ix < ixstop; ++ix)  // loop over all points
                {
                    j = m_freqMap[ix];

                    Z = (Smnr[ix] - OCX[exyx][j]) / OCX[etyx][j];
                    Smnc[ix] = Z;
                }
                return;
            }
            for (int ix = srtindex; ix < ixstop; ++ix)  // loop over all points
            {
                j = m_freqMap[ix];
                Z = Smnr[ix] / OCX[etyx][j];
                Smnc[ix] = Z;

            }
            return;
        }


        /// <summary>
        /// Corrects one reflection and one transmission per point. Sr = (Snnr - OCX[EDX][j]) /
        /// OCX[ETXX][j], and both results are divided by Sro = 1 + Sr * OCX[EPXS][j]. Example: Sr =
        /// 0.2 with OCX[EPXS][j] = 0.1 gives Sro = 1.02, so Snnc is about 0.196.
        /// </summary>
        protected override void rf_1P2P_correction_q(MTEnum.CalType myModel, int srtindex, int npoints)
        {
            int EDX, ETXX;
            int EPXS, ETYX, EXYX;

            // By default the x-side reflection rows pair with the yx transmission rows.
            EDX = EDx; ETXX = ETxx;
            EPXS = EPxS; ETYX = ETyx; EXYX = EXyx;

            // TypeC moves reflection to the y side and transmission to the xy rows.
            if (myModel == MTEnum.CalType.TypeC)
            {
                EDX = EDy; ETXX = ETyy;
                EPXS = EPyS; EXYX = EXxy; ETYX = ETxy;
            }
            FloatComplex Sr, Sro, Tmr, Tm, Zout2;
            int j = 0;

            int ixstop = srtindex + npoints;

            if (IncludeIsolation)
            {
                for (int ix = srtindex; ix < ixstop; ++ix)  // loop over all points
                {
                    j = m_freqMap[ix];
                    Sr = (Snnr[ix] - OCX[EDX][j]) / OCX[ETXX][j];
                    Sro = 1 + (Sr * OCX[EPXS][j]);
                    Zout2 = Sr / Sro;

                    // Only this transmission term loses the isolation row; the reflection formula
                    // is the same in both branches.
                    Tmr = (Smnr[ix] - OCX[EXYX][j]) / OCX[ETYX][j];

                    // The transmission divides by the same Sro as the reflection, so both depend
                    // on the reflection's source-side row.
                    Tm = Tmr / Sro;
                    Snnc[ix] = Zout2;
                    Smnc[ix] = Tm;
                }

                return;
            }
            for (int ix = srtindex; ix < ixstop; ++ix)  // loop over all points
            {
                j = m_freqMap[ix];
                Sr = (Snnr[ix] - OCX[EDX][j]) / OCX[ETXX][j];
                Sro = 1 + (Sr * OCX[EPXS][j]);
                Zout2 = Sr / Sro;

                // Without isolation the raw transmission is only divided by its tracking row.
                Tmr = Smnr[ix] / OCX[ETYX][j];

                Tm = Tmr / Sro;
                Snnc[ix] = Zout2;
                Smnc[ix] = Tm;

            }
            return;
        }

        /// <summary>
        /// Full correction of all four parameters at each point. The a terms are raw values with
        /// the subtracted row removed and the dividing row applied. The b terms build a second 2x2
        /// from them using the EPxS, EPyS, EPxL and EPyL rows. a11..d22 are class fields, not
        /// locals, so after the loop they hold the last point's values.
        /// </summary>
        protected override void rf_12_term_correction_q(int srtindex, int npoints)
        {
            int i = 0;

            int ixstop = srtindex + npoints;

            for (int ix = srtindex; ix < ixstop; ++ix)  // loop over all points
            {
                i = m_freqMap[ix];
                // Unlike the other routines, isolation is tested at every point here; both
                // branches differ only in a12 and a21.
                if (IncludeIsolation)
                {

                    a11 = (Sxxr[ix] - OCX[EDx][i]) / OCX[ETxx][i];
                    a12 = (Sxyr[ix] - OCX[EXxy][i]) / OCX[ETxy][i];
                    a21 = (Syxr[ix] - OCX[EXyx][i]) / OCX[ETyx][i];
                    a22 = (Syyr[ix] - OCX[EDy][i]) / OCX[ETyy][i];

                    // b forms the matrix B = [[1 + a11*EPxS, EPxL*a12], [EPyL*a21, 1 + a22*EPyS]],
                    // with every term read at bin i.
                    b11 = (a11 * OCX[EPxS][i]) + 1;
                    b12 = OCX[EPxL][i] * a12;
                    b21 = OCX[EPyL][i] * a21;
                    b22 = (a22 * OCX[EPyS][i]) + 1;

                    // Taking the determinant helper's first two arguments as one row and the last
                    // two as the other, d is det B. Each dmn replaces one row of B by a row of A,
                    // so by Cramer's rule the four quotients below are the entries of A times B's
                    // inverse.
                    d = calculate_determinant2x2(b11, b12, b21, b22);

                    d11 = calculate_determinant2x2(a11, a12, b21, b22);
                    d12 = calculate_determinant2x2(b11, b12, a11, a12);
                    d21 = calculate_determinant2x2(a21, a22, b21, b22);
                    d22 = calculate_determinant2x2(b11, b12, a21, a22);

                    Sxxc[ix] = d11 / d;
                    Sxyc[ix] = d12 / d;
                    Syxc[ix] = d21 / d;
                    Syyc[ix] = d22 / d;
                }

                else
                {

                    a11 = (Sxxr[ix] - OCX[EDx][i]) / OCX[ETxx][i];
                    // With isolation off, the transmission terms are only scaled by their tracking
                    // rows.
                    a12 = Sxyr[ix] / OCX[ETxy][i];
                    a21 = Syxr[ix] / OCX[ETyx][i];
                    a22 = (Syyr[ix] - OCX[EDy][i]) / OCX[ETyy][i];

                    b11 = (a11 * OCX[EPxS][i]) + 1;
                    b12 = OCX[EPxL][i] * a12;
                    b21 = OCX[EPyL][i] * a21;
                    b22 = (a22 * OCX[EPyS][i]) + 1;

                    d = calculate_determinant2x2(b11, b12, b21, b22);

                    d11 = calculate_determinant2x2(a11, a12, b21, b22);
                    d12 = calculate_determinant2x2(b11, b12, a11, a12);
                    d21 = calculate_determinant2x2(a21, a22, b21, b22);
                    d22 = calculate_determinant2x2(b11, b12, a21, a22);

                    Sxxc[ix] = d11 / d;
                    Sxyc[ix] = d12 / d;
                    Syxc[ix] = d21 / d;
                    Syyc[ix] = d22 / d;
                }

            }
        }

        /// <summary>
        /// Chooses, for one port pair, which OCX rows, standard slots and data names the correction
        /// routines use. Each port's reflection rows are the same in every pair it belongs to: port
        /// 1 uses 0, 1, 2 and 10; port 2 uses 6, 7, 8 and 4; port 3 uses 12, 19, 17 and 18; port 4
        /// uses 24, 33, 31 and 32. Transmission and isolation rows differ per pair and direction. A
        /// value matching no branch leaves every selection unchanged.
        /// </summary>
        protected override void init_Quad(MTEnum.CalPortBit thisPort)
        {
            if (thisPort == MTEnum.CalPortBit.PORTS_12)
            {
                EDx = 0;
                EDy = 6;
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
                strPort = "T12";
                strPort11 = "T11";
                strPort12 = "T12";
                strPort21 = "T21";
                strPort22 = "T22";
                // Each enum value here is the same number as ETxy, ETyx, EPxL and EPyL in this
                // branch; that holds in every branch below.
                enumxy = (MTEnum.ErrorTerms)(9);
                enumyx = (MTEnum.ErrorTerms)(3);
                enumLMx = (MTEnum.ErrorTerms)(10);
                enumLMy = (MTEnum.ErrorTerms)(4);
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
                // xxport and yyport give the pair's port numbers, here 1 and 2.
                xxport = 1;
                yyport = 2;
            }
            else if (thisPort == MTEnum.CalPortBit.PORTS_13)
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
                enumxy = (MTEnum.ErrorTerms)(15);
                enumyx = (MTEnum.ErrorTerms)(13);
                enumLMx = (MTEnum.ErrorTerms)(10);
                enumLMy = (MTEnum.ErrorTerms)(18);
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
                // Pairs 13, 14, 23 and 24 set Rxx..Ryy to their R groups; PORTS_12 and PORTS_34
                // leave those four fields unchanged, so they keep values from an earlier call.
                Rxx = R1311;
                Rxy = R13;
                Ryx = R31;
                Ryy = R1333;
                xxport = 1;
                yyport = 3;
            }

            else if (thisPort == MTEnum.CalPortBit.PORTS_14)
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
                enumxy = (MTEnum.ErrorTerms)(25);
                enumyx = (MTEnum.ErrorTerms)(26);
                enumLMx = (MTEnum.ErrorTerms)(10);
                enumLMy = (MTEnum.ErrorTerms)(32);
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

            else if (thisPort == MTEnum.CalPortBit.PORTS_23)
            {

                // Port 2 is the x side here, so it reuses the rows it has as the y side of pair
                // 12.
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
                enumxy = (MTEnum.ErrorTerms)(16);
                enumyx = (MTEnum.ErrorTerms)(14);
                enumLMx = (MTEnum.ErrorTerms)(4);
                enumLMy = (MTEnum.ErrorTerms)(18);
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

            else if (thisPort == MTEnum.CalPortBit.PORTS_24)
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
                enumxy = (MTEnum.ErrorTerms)(27);
                enumyx = (MTEnum.ErrorTerms)(28);
                enumLMx = (MTEnum.ErrorTerms)(4);
                enumLMy = (MTEnum.ErrorTerms)(32);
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
            else if (thisPort == MTEnum.CalPortBit.PORTS_34)
            {

                // Port 3 is the x side here and keeps the rows 12, 19, 17 and 18 it has as the y
                // side of pairs 13 and 23.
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
                enumxy = (MTEnum.ErrorTerms)(29);
                enumyx = (MTEnum.ErrorTerms)(30);
                enumLMx = (MTEnum.ErrorTerms)(18);
                enumLMy = (MTEnum.ErrorTerms)(32);
                EXxy = 36;
                EXyx = 39;
                strX12 = "X34";
                strX21 = "X43";
                // This pair reuses the slots T13A3B3 and T24A4B4 that pairs 13 and 24 use for
                // their second port.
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
        /// Initialize memory
        /// </summary>
        /// <param name="npts"></param>
        public override void init(int npts, int nPorts)
        {
            // NPorts is fixed at 4 whatever nPorts holds; frequencies and all data are dropped
            // before initCommon rebuilds the slots.
            NPoints = npts;
            NAppPoints = npts;  // NPoints changes upon slicing app calcs
            NPorts = 4;
            m_AllData = null;
            m_Freq = null;

            initCommon(npts);
        }

        /// <summary>
        /// Same steps as the overload above, without the port count argument.
        /// </summary>
        public override void init(int npts)
        {
            NPoints = npts;
            NAppPoints = npts;  // NPoints changes upon slicing app calcs
            NPorts = 4;
            m_AllData = null;
            m_Freq = null;

            initCommon(npts);
        }


        /// <summary>
        /// Builds one frequency per application point from the channel, then runs initCommon and
        /// loads the list under "FREQ".
        /// </summary>
        public override void init(IChannelAccessPoint channelAccessPoint)
        {
            double[] inFreq = null;
            NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
            // In CW mode NPoints becomes 1 whatever ApplicationNumPoints holds; for example, 201
            // points with CW on gives one point at the CW frequency.
            if (channelAccessPoint.CwMode.IsCwOn) // CW Frequency
            {
                NPoints = 1;
                inFreq = new double[NPoints];
                for (int i = 0; i < NPoints; i++)
                {
                    inFreq[i] = channelAccessPoint.CwMode.CwFrequency;
                }
            }
            else
            {
                inFreq = new double[NPoints];
                if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.Power)  // Need to use the cal freq index because the other items may not have the correct freq
                {
                    for (int i = 0; i < NPoints; i++)
                        inFreq[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                }
                else
                {

                    // Swept mode maps each point to its frequency through FrequencyIndexes, so the
                    // points need not be contiguous in FrequencyList.
                    for (int i = 0; i < NPoints; i++)
                        inFreq[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                }
            }
            NAppPoints = NPoints;  // NPoints changes upon slicing app calcs
            NPorts = 4;
            m_AllData = null;
            ChannelAccessPoint = channelAccessPoint;

            m_Freq = null;

            // The frequency list is loaded only after initCommon has reset the slots and the
            // per-port collections.
            initCommon(NPoints);
            DataIn("FREQ", inFreq);
        }

        public override void init(double[] inFreq, int nPts, double refImp, double tLength, FloatComplexVector allData)
        {

        }
    }  // Class
}   // Namespace
