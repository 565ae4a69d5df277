/*
 * Sets up a four-port calibration object by mapping any one two-port pair onto shared slot
 * indices, error-term selectors and labels, and by sizing its point count and frequency axis. The
 * static integers form one flat index space: 0 to 55 hold per-port and per-pair slots, 56 to 155
 * hold four more per-port and per-pair groups, and the R and RR sets reuse values already in that
 * range. init_Quad copies one pair's indices, TRL values, MTEnum error terms and string keys into
 * generic x/y fields, so code written against x and y works on whichever pair was selected last.
 * Each init overload sets NPoints, NAppPoints and NPorts, clears the stored data and frequency
 * arrays and then calls initCommon; the channel overload also builds the frequency array and hands
 * it to DataIn under "FREQ" after initCommon has run.
 */
#region

using System;
using AC_MiddleTierPublic;
using NMATH;
#endregion

namespace Rendalor.Calibration
{
    [Serializable]
    internal partial class CalLRX4 : BaseCal
    {

        /// <summary>
        /// Per-port slots 0 to 3; the O group (4-7) and S group (8-11) below keep the same port
        /// order, so init_Quad takes the pair's two ports from each group, e.g. pair 2-3 gets L2,
        /// O2, S2 and L3, O3, S3.
        /// </summary>
        protected static int L1 = 0;
        protected static int L2 = 1;
        protected static int L3 = 2;
        protected static int L4 = 3;
        protected static int O1 = 4;
        protected static int O2 = 5;
        protected static int O3 = 6;
        protected static int O4 = 7;
        protected static int S1 = 8;
        protected static int S2 = 9;
        protected static int S3 = 10;
        protected static int S4 = 11;
        /// <summary>
        /// Pair-specific slots start at 12. Pair 1-2 has six (T11, T12, T21, T22, X21, X12 at
        /// 12-17). Pairs 1-3, 1-4, 2-3 and 2-4 have eight each, adding two A/B slots, so they run
        /// 18-25, 26-33, 34-41 and 42-49. Pair 3-4 has six at 50-55 and no A/B slots.
        /// </summary>
        protected static int T11 = 12;
        protected static int T12 = 13;
        protected static int T21 = 14;
        protected static int T22 = 15;
        protected static int X21 = 16;
        protected static int X12 = 17;
        protected static int T1311 = 18;
        protected static int T13 = 19;
        protected static int T31 = 20;
        protected static int T1333 = 21;
        protected static int X31 = 22;
        protected static int X13 = 23;
        protected static int T13A1B1 = 24;
        protected static int T13A3B3 = 25;
        protected static int T1411 = 26;
        protected static int T14 = 27;
        protected static int T41 = 28;
        protected static int T1444 = 29;
        protected static int X41 = 30;
        protected static int X14 = 31;
        protected static int T14A1B1 = 32;
        protected static int T14A4B4 = 33;
        protected static int T2322 = 34;
        protected static int T23 = 35;
        protected static int T32 = 36;
        protected static int T2333 = 37;
        protected static int X32 = 38;
        protected static int X23 = 39;
        protected static int T23A2B2 = 40;
        protected static int T23A3B3 = 41;
        protected static int T2422 = 42;
        protected static int T24 = 43;
        protected static int T42 = 44;
        protected static int T2444 = 45;
        protected static int X42 = 46;
        protected static int X24 = 47;
        protected static int T24A2B2 = 48;
        protected static int T24A4B4 = 49;
        protected static int T3433 = 50;
        protected static int T34 = 51;
        protected static int T43 = 52;
        protected static int T3444 = 53;
        protected static int X43 = 54;
        protected static int X34 = 55;

        /// <summary>
        /// Second per-port group, placed right after the last pair-specific slot X34 = 55;
        /// init_Quad copies two of these into LLx and LLy.
        /// </summary>
        protected static int LL1 = 56;
        protected static int LL2 = 57;
        protected static int LL3 = 58;
        protected static int LL4 = 59;

        /// <summary>
        /// Public group of 32 slots at 60-91: four for pair 1-2, six for each of pairs 1-3, 1-4,
        /// 2-3 and 2-4 (four terms plus two A/B), and four for pair 3-4, so 4 + 24 + 4 = 32. The LL
        /// and LLL groups below repeat this order at offsets of 32 and 64, e.g. L13 = 65, LL13 =
        /// 97, LLL13 = 129.
        /// </summary>
        public static int L11 = 60;
        public static int L12 = 61;
        public static int L21 = 62;
        public static int L22 = 63;
        public static int L1311 = 64;
        public static int L13 = 65;
        public static int L31 = 66;
        public static int L1333 = 67;
        public static int L13A1B1 = 68;
        public static int L13A3B3 = 69;
        public static int L1411 = 70;
        public static int L14 = 71;
        public static int L41 = 72;
        public static int L1444 = 73;
        public static int L14A1B1 = 74;
        public static int L14A4B4 = 75;
        public static int L2322 = 76;
        public static int L23 = 77;
        public static int L32 = 78;
        public static int L2333 = 79;
        public static int L23A2B2 = 80;
        public static int L23A3B3 = 81;
        public static int L2422 = 82;
        public static int L24 = 83;
        public static int L42 = 84;
        public static int L2444 = 85;
        public static int L24A2B2 = 86;
        public static int L24A4B4 = 87;
        public static int L3433 = 88;
        public static int L34 = 89;
        public static int L43 = 90;
        public static int L3444 = 91;

        /// <summary>
        /// Same member order as the L group shifted by 32; init_Quad assigns these to the
        /// LL-prefixed x/y fields and, for pairs 1-3, 1-4, 2-3 and 2-4, also to RRxx..RRyy.
        /// </summary>
        public static int LL11 = 92;
        public static int LL12 = 93;
        public static int LL21 = 94;
        public static int LL22 = 95;
        public static int LL1311 = 96;
        public static int LL13 = 97;
        public static int LL31 = 98;
        public static int LL1333 = 99;
        public static int LL13A1B1 = 100;
        public static int LL13A3B3 = 101;
        public static int LL1411 = 102;
        public static int LL14 = 103;
        public static int LL41 = 104;
        public static int LL1444 = 105;
        public static int LL14A1B1 = 106;
        public static int LL14A4B4 = 107;
        public static int LL2322 = 108;
        public static int LL23 = 109;
        public static int LL32 = 110;
        public static int LL2333 = 111;
        public static int LL23A2B2 = 112;
        public static int LL23A3B3 = 113;
        public static int LL2422 = 114;
        public static int LL24 = 115;
        public static int LL42 = 116;
        public static int LL2444 = 117;
        public static int LL24A2B2 = 118;
        public static int LL24A4B4 = 119;
        public static int LL3433 = 120;
        public static int LL34 = 121;
        public static int LL43 = 122;
        public static int LL3444 = 123;

        /// <summary>
        /// Third copy of the same layout, shifted by 64 from the L group; init_Quad assigns it to
        /// the LLL-prefixed x/y fields.
        /// </summary>
        public static int LLL11 = 124;
        public static int LLL12 = 125;
        public static int LLL21 = 126;
        public static int LLL22 = 127;
        public static int LLL1311 = 128;
        public static int LLL13 = 129;
        public static int LLL31 = 130;
        public static int LLL1333 = 131;
        public static int LLL13A1B1 = 132;
        public static int LLL13A3B3 = 133;
        public static int LLL1411 = 134;
        public static int LLL14 = 135;
        public static int LLL41 = 136;
        public static int LLL1444 = 137;
        public static int LLL14A1B1 = 138;
        public static int LLL14A4B4 = 139;
        public static int LLL2322 = 140;
        public static int LLL23 = 141;
        public static int LLL32 = 142;
        public static int LLL2333 = 143;
        public static int LLL23A2B2 = 144;
        public static int LLL23A3B3 = 145;
        public static int LLL2422 = 146;
        public static int LLL24 = 147;
        public static int LLL42 = 148;
        public static int LLL2444 = 149;
        public static int LLL24A2B2 = 150;
        public static int LLL24A4B4 = 151;
        public static int LLL3433 = 152;
        public static int LLL34 = 153;
        public static int LLL43 = 154;
        public static int LLL3444 = 155;

        /// <summary>
        /// R values are not separate slots: every pair's set maps to 12-15, the indices of T11,
        /// T12, T21 and T22. init_Quad puts them in Txx..Tyy for pairs 1-3, 1-4, 2-3 and 2-4, so
        /// those pairs get the same four T indices as pair 1-2, and their own pair-specific T
        /// indices go to Rxx..Ryy instead.
        /// </summary>
        protected static int R1311 = 12;
        protected static int R13 = 13;
        protected static int R31 = 14;
        protected static int R1333 = 15;
        protected static int R1411 = 12;
        protected static int R14 = 13;
        protected static int R41 = 14;
        protected static int R1444 = 15;
        protected static int R2322 = 12;
        protected static int R23 = 13;
        protected static int R32 = 14;
        protected static int R2333 = 15;
        protected static int R2422 = 12;
        protected static int R24 = 13;
        protected static int R42 = 14;
        protected static int R2444 = 15;

        /// <summary>
        /// Each RR value equals the first four pair-specific T indices of its pair, e.g. RR1311 =
        /// T1311 = 18 and RR2422 = T2422 = 42.
        /// </summary>
        protected static int RR1311 = 18;
        protected static int RR13 = 19;
        protected static int RR31 = 20;
        protected static int RR1333 = 21;
        protected static int RR1411 = 26;
        protected static int RR14 = 27;
        protected static int RR41 = 28;
        protected static int RR1444 = 29;
        protected static int RR2322 = 34;
        protected static int RR23 = 35;
        protected static int RR32 = 36;
        protected static int RR2333 = 37;
        protected static int RR2422 = 42;
        protected static int RR24 = 43;
        protected static int RR42 = 44;
        protected static int RR2444 = 45;



        /// <summary>
        /// Takes no arguments and sets nothing; the point count, port count and frequency data come
        /// from one of the init overloads below.
        /// </summary>
        public CalLRX4() { }

        #region Properties
        /// <summary>
        /// Neither accessor checks or converts the value; it is stored and returned as given.
        /// </summary>
        public double ThruLength
        {
            get { return m_ThruLength; }
            set { m_ThruLength = value; }
        }
        #endregion

        /// <summary>
        /// Selects which port pair the x/y fields describe, always with the lower-numbered port as
        /// x and the higher as y. Each case assigns TRL values, T and R indices, string keys,
        /// MTEnum error terms, the L, LL and LLL index sets and the S and O slots. A value outside
        /// the six listed pairs matches no case, so every field keeps what the previous call set;
        /// any field a case does not assign also keeps its earlier value.
        /// </summary>
        protected override void init_Quad(
            AC_MiddleTierPublic.MTEnum.CalPortBit thisPort)
        {


            switch (thisPort)
            {
                // Pair 1-2 gives both Txx..Tyy and Rxx..Ryy the indices T11..T22 (12-15).
                case MTEnum.CalPortBit.P12_PORT:
                    EDx = TRL.E1V;
                    EDy = TRL.E2V;
                    Tyy = T22; Txx = T11; Txy = T12; Tyx = T21;
                    EPxS = TRL.E1S;
                    EPyS = TRL.E2S;
                    ETxy = TRL.ERFC;
                    ETyx = TRL.EFRL;
                    ETxx = TRL.EER;
                    ETyy = TRL.EER1;
                    EPxL = TRL.ELL;
                    EPyL = TRL.E2L;

                    // String keys name the pair's entries; pair 1-2 keys have no pair suffix (T11,
                    // Device1Line), while the other pairs add one, e.g. T1311 and Device1Line13.
                    strPort = "T12"; strPort11 = "T11"; strPort12 = "T12";
                    strPort21 = "T21"; strPort22 = "T22";
                    strDevice1 = "Device1Line";
                    strDevice3 = "Device3Line";
                    strDevice2 = "Device2Line";
                    strDevice4 = "Device4Line";
                    // enumxy, enumyx, enumLMx and enumLMy are the MTEnum.ErrorTerms values with
                    // the same names as the TRL values put in ETxy, ETyx, EPxL and EPyL, e.g. ERFC
                    // and ELL for this pair.
                    enumxy = MTEnum.ErrorTerms.ERFC;
                    enumyx = MTEnum.ErrorTerms.EFRL;
                    enumLMx = MTEnum.ErrorTerms.ELL;
                    enumLMy = MTEnum.ErrorTerms.E2L;
                    // The EX pairing per case is fixed only by these assignments, e.g. 1-2 uses
                    // EX31B/EX13B and 1-3 uses EX41B/EX14B; strX12 and strX21 label the pair in
                    // x-y and y-x order.
                    EXxy = TRL.EX31B;
                    EXyx = TRL.EX13B;
                    strX12 = "X12"; strX21 = "X21";
                    AxBx = T14A1B1; AyBy = T24A2B2;
                    Rxx = T11; Rxy = T12; Ryx = T21; Ryy = T22;
                    // strR and strC keys name S-parameters by port numbers, e.g. S12R/S12C here
                    // and S34R/S34C for pair 3-4.
                    strR11 = "S11R"; strR12 = "S12R"; strR21 = "S21R"; strR22 = "S22R";
                    strC11 = "S11C"; strC12 = "S12C"; strC21 = "S21C"; strC22 = "S22C";
                    // Port numbers start at 1; across the six cases xxport is always less than
                    // yyport.
                    xxport = 1; yyport = 2;

                    Lx = L1; Ly = L2;
                    LLx = LL1; LLy = LL2;
                    // For pair 1-2 the A/B fields of all three groups take T14A1B1 and T24A2B2 (32
                    // and 48), the same values as AxBx and AyBy.
                    Lyy = L22; Lxx = L11; Lxy = L12; Lyx = L21; LAxBx = T14A1B1; LAyBy = T24A2B2;
                    LLyy = LL22; LLxx = LL11; LLxy = LL12; LLyx = LL21; LLAxBx = T14A1B1; LLAyBy = T24A2B2;
                    LLLyy = LLL22; LLLxx = LLL11; LLLxy = LLL12; LLLyx = LLL21; LLLAxBx = T14A1B1; LLLAyBy = T24A2B2;
                    // Per-port S and O slots for the two ports of the pair.
                    Sx = S1; Sy = S2;
                    Ox = O1; Oy = O2;
                    break;
                case MTEnum.CalPortBit.P13_PORT:
                    EDx = TRL.E1V;
                    EDy = TRL.E6V;
                    // Txx..Tyy take R values 12-15 here; the pair-specific T1311..T1333 (18-21) go
                    // to Rxx..Ryy further down.
                    Tyy = R1333; Txx = R1311; Txy = R13; Tyx = R31;
                    EPxS = TRL.E1S;
                    EPyS = TRL.E6S;
                    ETxy = TRL.ERFA;
                    ETyx = TRL.EFAR;
                    ETxx = TRL.EER;
                    ETyy = TRL.EER3;
                    EPxL = TRL.ELL;
                    EPyL = TRL.E6L;

                    strPort = "T13"; strPort11 = "T1311"; strPort12 = "T13";
                    strPort21 = "T31"; strPort22 = "T1333";
                    strDevice1 = "Device1Line13";
                    strDevice2 = "Device2Line13";
                    strDevice3 = "Device3Line13";
                    strDevice4 = "Device4Line13";
                    enumxy = MTEnum.ErrorTerms.ERFA;
                    enumyx = MTEnum.ErrorTerms.EFAR;
                    enumLMx = MTEnum.ErrorTerms.ELL;
                    enumLMy = MTEnum.ErrorTerms.E6L;
                    EXxy = TRL.EX41B;
                    EXyx = TRL.EX14B;
                    strX12 = "X13"; strX21 = "X31";
                    AxBx = T13A1B1; AyBy = T13A3B3;

                    strR11 = "S11R"; strR12 = "S13R"; strR21 = "S31R"; strR22 = "S33R";
                    strC11 = "S11C"; strC12 = "S13C"; strC21 = "S31C"; strC22 = "S33C";


                    // Rxx..Ryy get the pair's own T slots 18-21, and RRxx..RRyy the matching
                    // LL-group slots 96-99.
                    Rxx = T1311; Rxy = T13; Ryx = T31; Ryy = T1333;
                    RRxx = LL1311; RRxy = LL13; RRyx = LL31; RRyy = LL1333;

                    xxport = 1;
                    yyport = 3;

                    Lx = L1; Ly = L3;
                    LLx = LL1; LLy = LL3;
                    // Pair 1-3 index sets: L group 64-69, LL group 96-101, LLL group 128-133, each
                    // as four terms followed by the two A/B slots.
                    Lyy = L1333; Lxx = L1311; Lxy = L13; Lyx = L31; LAxBx = L13A1B1; LAyBy = L13A3B3;
                    LLyy = LL1333; LLxx = LL1311; LLxy = LL13; LLyx = LL31; LLAxBx = LL13A1B1; LLAyBy = LL13A3B3;
                    LLLyy = LLL1333; LLLxx = LLL1311; LLLxy = LLL13; LLLyx = LLL31; LLLAxBx = LLL13A1B1; LLLAyBy = LLL13A3B3;
                    Sx = S1; Sy = S3;
                    Ox = O1; Oy = O3;
                    break;
                case MTEnum.CalPortBit.P14_PORT:
                    EDx = TRL.E1V;
                    EDy = TRL.E7V;
                    // Same pattern as pair 1-3 with port 4 as y: Txx..Tyy fall back to 12-15
                    // through R values, Rxx..Ryy take 26-29, and the L, LL and LLL sets take
                    // 70-75, 102-107 and 134-139.
                    Tyy = R1444; Txx = R1411; Txy = R14; Tyx = R41;
                    EPxS = TRL.E1S;
                    EPyS = TRL.E7S;
                    ETxy = TRL.ERFB;
                    ETyx = TRL.EFBR;
                    ETxx = TRL.EER;
                    ETyy = TRL.EER4RF;
                    EPxL = TRL.ELL;
                    EPyL = TRL.E7L;

                    strPort = "T14"; strPort11 = "T1411"; strPort12 = "T14";
                    strPort21 = "T41"; strPort22 = "T1444";
                    strDevice1 = "Device1Line14";
                    strDevice2 = "Device2Line14";
                    strDevice3 = "Device3Line14";
                    strDevice4 = "Device4Line14";
                    enumxy = MTEnum.ErrorTerms.ERFB;
                    enumyx = MTEnum.ErrorTerms.EFBR;
                    enumLMx = MTEnum.ErrorTerms.ELL;
                    enumLMy = MTEnum.ErrorTerms.E7L;
                    EXxy = TRL.EX51B;
                    EXyx = TRL.EX15B;
                    strX12 = "X14"; strX21 = "X41";
                    AxBx = T14A1B1; AyBy = T14A4B4;

                    strR11 = "S11R"; strR12 = "S14R"; strR21 = "S41R"; strR22 = "S44R";
                    strC11 = "S11C"; strC12 = "S14C"; strC21 = "S41C"; strC22 = "S44C";

                    Rxx = T1411; Rxy = T14; Ryx = T41; Ryy = T1444;
                    RRxx = LL1411; RRxy = LL14; RRyx = LL41; RRyy = LL1444;

                    xxport = 1;
                    yyport = 4;

                    Lx = L1; Ly = L4;
                    LLx = LL1; LLy = LL4;
                    Lyy = L1444; Lxx = L1411; Lxy = L14; Lyx = L41; LAxBx = L14A1B1; LAyBy = L14A4B4;
                    LLyy = LL1444; LLxx = LL1411; LLxy = LL14; LLyx = LL41; LLAxBx = LL14A1B1; LLAyBy = LL14A4B4;
                    LLLyy = LLL1444; LLLxx = LLL1411; LLLxy = LLL14; LLLyx = LLL41; LLLAxBx = LLL14A1B1; LLLAyBy = LLL14A4B4;
                    Sx = S1; Sy = S4;
                    Ox = O1; Oy = O4;
                    break;
                case MTEnum.CalPortBit.P23_PORT:
                    EDx = TRL.E2V;
                    EDy = TRL.E6V;
                    // Port 2 is x here, so the x-side TRL terms change from E1V, E1S, EER and ELL
                    // to E2V, E2S, EER1 and E2L; the pair's own T slots are 34-37 and its A/B
                    // slots 40-41.
                    Tyy = R2333; Txx = R2322; Txy = R23; Tyx = R32;
                    EPxS = TRL.E2S;
                    EPyS = TRL.E6S;
                    ETxy = TRL.ERF23;
                    ETyx = TRL.EFR23;
                    ETxx = TRL.EER1;
                    ETyy = TRL.EER3;
                    EPxL = TRL.E2L;
                    EPyL = TRL.E6L;

                    strPort = "T23"; strPort11 = "T2322"; strPort12 = "T23";
                    strPort21 = "T32"; strPort22 = "T2333";
                    strDevice1 = "Device1Line23";
                    strDevice2 = "Device2Line23";
                    strDevice3 = "Device3Line23";
                    strDevice4 = "Device4Line23";
                    enumxy = MTEnum.ErrorTerms.ERF23;
                    enumyx = MTEnum.ErrorTerms.EFR23;
                    enumLMx = MTEnum.ErrorTerms.E2L;
                    enumLMy = MTEnum.ErrorTerms.E6L;
                    EXxy = TRL.EX32B;
                    EXyx = TRL.EX23B;
                    strX12 = "X23"; strX21 = "X32";
                    AxBx = T23A2B2; AyBy = T23A3B3;

                    strR11 = "S22R"; strR12 = "S23R"; strR21 = "S32R"; strR22 = "S33R";
                    strC11 = "S22C"; strC12 = "S23C"; strC21 = "S32C"; strC22 = "S33C";

                    Rxx = T2322; Rxy = T23; Ryx = T32; Ryy = T2333;
                    RRxx = LL2322; RRxy = LL23; RRyx = LL32; RRyy = LL2333;

                    xxport = 2;
                    yyport = 3;

                    Lx = L2; Ly = L3;
                    LLx = LL2; LLy = LL3;
                    Lyy = L2333; Lxx = L2322; Lxy = L23; Lyx = L32; LAxBx = L23A2B2; LAyBy = L23A3B3;
                    LLyy = LL2333; LLxx = LL2322; LLxy = LL23; LLyx = LL32; LLAxBx = LL23A2B2; LLAyBy = LL23A3B3;
                    LLLyy = LLL2333; LLLxx = LLL2322; LLLxy = LLL23; LLLyx = LLL32; LLLAxBx = LLL23A2B2; LLLAyBy = LLL23A3B3;
                    Sx = S2; Sy = S3;
                    Ox = O2; Oy = O3;
                    break;
                case MTEnum.CalPortBit.P24_PORT:
                    EDx = TRL.E2V;
                    EDy = TRL.E7V;
                    // Pair 2-4: T slots 42-45 go to Rxx..Ryy, A/B slots are 48-49, and the L, LL
                    // and LLL sets sit at 82-87, 114-119 and 146-151.
                    Tyy = R2444; Txx = R2422; Txy = R24; Tyx = R42;
                    EPxS = TRL.E2S;
                    EPyS = TRL.E7S;
                    ETxy = TRL.ERF24;
                    ETyx = TRL.EFR24;
                    ETxx = TRL.EER1;
                    ETyy = TRL.EER4RF;
                    EPxL = TRL.E2L;
                    EPyL = TRL.E7L;

                    strPort = "T24"; strPort11 = "T2422"; strPort12 = "T24";
                    strPort21 = "T42"; strPort22 = "T2444";
                    strDevice1 = "Device1Line24";
                    strDevice2 = "Device2Line24";
                    strDevice3 = "Device3Line24";
                    strDevice4 = "Device4Line24";
                    enumxy = MTEnum.ErrorTerms.ERF24;
                    enumyx = MTEnum.ErrorTerms.EFR24;
                    enumLMx = MTEnum.ErrorTerms.E2L;
                    enumLMy = MTEnum.ErrorTerms.E7L;
                    EXxy = TRL.EX52B;
                    EXyx = TRL.EX25B;
                    strX12 = "X24"; strX21 = "X42";
                    AxBx = T24A2B2; AyBy = T24A4B4;

                    strR11 = "S22R"; strR12 = "S24R"; strR21 = "S42R"; strR22 = "S44R";
                    strC11 = "S22C"; strC12 = "S24C"; strC21 = "S42C"; strC22 = "S44C";


                    Rxx = T2422; Rxy = T24; Ryx = T42; Ryy = T2444;
                    RRxx = LL2422; RRxy = LL24; RRyx = LL42; RRyy = LL2444;

                    xxport = 2;
                    yyport = 4;

                    Lx = L2; Ly = L4;
                    LLx = LL2; LLy = LL4;
                    Lyy = L2444; Lxx = L2422; Lxy = L24; Lyx = L42; LAxBx = L24A2B2; LAyBy = L24A4B4;
                    LLyy = LL2444; LLxx = LL2422; LLxy = LL24; LLyx = LL42; LLAxBx = LL24A2B2; LLAyBy = LL24A4B4;
                    LLLyy = LLL2444; LLLxx = LLL2422; LLLxy = LLL24; LLLyx = LLL42; LLLAxBx = LLL24A2B2; LLLAyBy = LLL24A4B4;
                    Sx = S2; Sy = S4;
                    Ox = O2; Oy = O4;
                    break;
                case MTEnum.CalPortBit.P34_PORT:
                    EDx = TRL.E6V;
                    EDy = TRL.E7V;
                    // Pair 3-4 puts its own slots 50-53 into Txx..Tyy directly instead of going
                    // through R values, and Rxx..Ryy get the same four indices.
                    Tyy = T3444; Txx = T3433; Txy = T34; Tyx = T43;
                    EPxS = TRL.E6S;
                    EPyS = TRL.E7S;
                    ETxy = TRL.ERF4;
                    ETyx = TRL.EFR4;
                    ETxx = TRL.EER3;
                    ETyy = TRL.EER4RF;
                    EPxL = TRL.E6L;
                    EPyL = TRL.E7L;

                    strPort = "T34"; strPort11 = "T3433"; strPort12 = "T34";
                    strPort21 = "T43"; strPort22 = "T3444";
                    strDevice1 = "Device1Line34";
                    strDevice2 = "Device2Line34";
                    strDevice3 = "Device3Line34";
                    strDevice4 = "Device4Line34";
                    enumxy = MTEnum.ErrorTerms.ERF4;
                    enumyx = MTEnum.ErrorTerms.EFR4;
                    enumLMx = MTEnum.ErrorTerms.E6L;
                    enumLMy = MTEnum.ErrorTerms.E7L;
                    EXxy = TRL.EX72B;
                    EXyx = TRL.EX27B;
                    strX12 = "X34"; strX21 = "X43";
                    // Pair 3-4 has no A/B slots of its own, so AxBx and AyBy take T13A3B3 (25) and
                    // T24A4B4 (49), the port-3 slot of pair 1-3 and the port-4 slot of pair 2-4.
                    AxBx = T13A3B3;
                    AyBy = T24A4B4;

                    Rxx = T3433; Rxy = T34; Ryx = T43; Ryy = T3444;

                    strR11 = "S33R"; strR12 = "S34R"; strR21 = "S43R"; strR22 = "S44R";
                    strC11 = "S33C"; strC12 = "S34C"; strC21 = "S43C"; strC22 = "S44C";



                    xxport = 3;
                    yyport = 4;

                    Lx = L3;
                    Ly = L4;
                    LLx = LL3;
                    LLy = LL4;
                    // The L layout holds only four entries for pair 3-4 (88-91, LL 120-123, LLL
                    // 152-155), and the A/B fields of all three groups are set to 0 for this pair.
                    Lyy = L3444; Lxx = L3433; Lxy = L34; Lyx = L43; LAxBx = 0; LAyBy = 0;
                    LLyy = LL3444; LLxx = LL3433; LLxy = LL34; LLyx = LL43; LLAxBx = 0; LLAyBy = 0;
                    LLLyy = LLL3444; LLLxx = LLL3433; LLLxy = LLL34; LLLyx = LLL43; LLLAxBx = 0; LLLAyBy = 0;
                    Sx = S3; Sy = S4;
                    Ox = O3; Oy = O4;
                    break;
            }

        }

        /// <summary>
        /// NPoints and NAppPoints both become npts and NPorts becomes nPorts; the data and
        /// frequency arrays from an earlier setup are dropped before initCommon(npts) runs.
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
        /// Same steps as the two-argument overload with the port count fixed at 4.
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
        /// Sizes the object from a channel's post-processing settings and fills the frequency axis
        /// from that channel. NAppPoints is copied before the CW check, so it keeps the application
        /// count when CW mode drops NPoints to 1; e.g. 201 application points with CW on give
        /// NPoints = 1, NAppPoints = 201 and a one-element frequency array holding CwFrequency.
        /// </summary>
        public override void init(IChannelAccessPoint channelAccessPoint)
        {
            NPoints = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
            NAppPoints = NPoints;
            NPorts = 4;
            m_AllData = null;
            double[] freq = null;
            // The channel is kept on the object; the CW, power-sweep and swept branches below only
            // read from it.
            ChannelAccessPoint = channelAccessPoint;
            if (channelAccessPoint.CwMode.IsCwOn)
            {
                // CW mode overrides the point count, so the array below has one element and the
                // loop runs once.
                NPoints = 1;
                freq = new double[NPoints];
                for (int i = 0; i < NPoints; i++)
                {
                    freq[i] = channelAccessPoint.CwMode.CwFrequency;
                }
            }
            else
            {
                freq = new double[NPoints];

                // Power sweep: every point gets the one frequency at PwrSwpFreqIndex, e.g. 5
                // points with index 2 give five copies of FrequencyList[2].
                if (channelAccessPoint.ActiveSweepType == AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PowerSweep)
                {
                    for (int i = 0; i < NPoints; i++)
                    {
                        freq[i] = channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                    }
                }
                else
                {
                    // Frequency sweep: point i is mapped through FrequencyIndexes into
                    // FrequencyList, so FrequencyIndexes needs at least NPoints entries, each a
                    // valid index into FrequencyList.
                    for (int i = 0; i < NPoints; i++)
                    {
                        freq[i] = channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]];
                    }
                }
            }
            // Cleared before initCommon as in the other overloads; the frequencies built above are
            // passed in afterwards through DataIn.
            m_Freq = null;
            // initCommon gets the final NPoints, which is 1 in CW mode, matching the length of
            // freq.
            this.initCommon(NPoints);
            // DataIn comes after initCommon, so the frequency array is handed over once the common
            // setup for NPoints has run.
            this.DataIn("FREQ", freq);
        }
    }
}
