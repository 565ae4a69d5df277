/*
 * Holds the constants, index tables and working storage that the calibration routines share, with
 * no methods of its own. Error terms are reached through integer slots: each two-port set is laid
 * out so that a forward term and its reverse partner sit six slots apart. Role aliases such as EDx
 * or ETab start out pointing at fixed port slots, so code written against the aliases works on
 * those ports until the aliases are reassigned. Measured, corrected and override S-parameter
 * series are kept as lists that start empty. Port-extension, line-model and thru-length values are
 * kept per port or per port pair. The V10 symbol applies only to this file, and C# requires a
 * #define to come before the using directives.
 */
#define V10
using System;
using AC_MiddleTierPublic;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;

namespace Rendalor.Calibration
{
    /// <summary>
    /// This is the base class all cal routines are derived from. This class should never be
    /// instantiated by itself. Constants and utilities that are useful to all derived cal routines
    /// are defined here.
    /// </summary>
    /// 

    [Serializable]
    public partial class BaseCal
    {

        /// <summary>
        /// Equals 20/ln(10) to six significant figures, the number of decibels in one neper, so
        /// multiplying a loss in nepers gives decibels; for example, 0.5 Np × 8.68589 ≈ 4.343 dB.
        /// </summary>
        public const double Nepers = 8.68589;
        public const int BigNumber = 100000;
        public const double AC_Fudge_Low = 2.4e6;
        public const double AC_Fudge_Hi = 4.0e6;
        public const short TERMINATOR = -1;
        private const int CajaLowBins_rev1 = 15;

        /// <summary>
        /// Bin counts for frequency binning; CajaBins and myBins both hold 17, and CajaBinsOriginal
        /// holds the smaller count of 7.
        /// </summary>
        private const int CajaBins = 17;
        private const int CajaBinsOriginal = 7;
        private const int myBins = 17;

        /// <summary>
        /// A compact zero-based layout of eight error terms, 0 to 7, grouped differently from the
        /// protected ED1/EP1S table below. For example, FC_EP1S is 6 here but EP1S is 1 there, so
        /// an index from one table must never be used to address storage laid out by the other.
        /// </summary>
        public const int FC_ED1 = 0;
        public const int FC_ET11 = 1;
        public const int FC_ET21 = 2;
        public const int FC_ED2 = 3;
        public const int FC_ET22 = 4;
        public const int FC_ET12 = 5;
        public const int FC_EP1S = 6;
        public const int FC_EP2S = 7;

        /// <summary>
        /// The exact SI speed of light in metres per second.
        /// </summary>
        protected const double Light_Speed = 2.99792458E8;
        /// <summary>
        /// Evaluated at compile time as 2π/c in radians per metre per hertz; multiplying by a
        /// frequency gives the free-space phase constant. At 1 GHz this gives 2π·1e9 / 2.99792458e8
        /// ≈ 20.96 rad/m.
        /// </summary>
        protected const double TwoPidC = 2.0 * Math.PI / (Light_Speed);

        /// <summary>
        /// Slots 0 to 5 hold the forward terms (ED1, EP1S, ET11, ET21, EP2L, EX21), and slots 6 to
        /// 11 mirror them for the reverse direction, so each partner is at k+6 (ET11 at 2 pairs
        /// with ET22 at 8). Slots 12 to 23 add the port-3 terms and slots 24 to 39 add the port-4
        /// terms. That is 40 distinct slots, so a store indexed by these constants needs 12 entries
        /// for two ports and 40 for four.
        /// </summary>
        protected const int ED1 = 0;
        protected const int ED2 = 6;
        protected const int EP1S = 1;
        protected const int EP2S = 7;
        protected const int ET11 = 2;
        protected const int ET22 = 8;
        protected const int ET21 = 3;
        protected const int ET12 = 9;
        protected const int EP2L = 4;
        protected const int EP1L = 10;
        protected const int EX21 = 5;
        protected const int EX12 = 11;
        protected const int ED3 = 12;
        protected const int ET31 = 13;
        protected const int ET32 = 14;
        protected const int ET13 = 15;
        protected const int ET23 = 16;
        protected const int ET33 = 17;
        protected const int EP3L = 18;
        protected const int EP3S = 19;
        protected const int EX31 = 20;
        protected const int EX32 = 21;
        protected const int EX13 = 22;
        protected const int EX23 = 23;
        protected const int ED4 = 24;
        protected const int ET14 = 25;
        protected const int ET41 = 26;
        protected const int ET24 = 27;
        protected const int ET42 = 28;
        protected const int ET34 = 29;
        protected const int ET43 = 30;
        protected const int ET44 = 31;
        protected const int EP4L = 32;
        protected const int EP4S = 33;
        protected const int EX14 = 34;
        protected const int EX24 = 35;
        protected const int EX34 = 36;
        protected const int EX41 = 37;
        protected const int EX42 = 38;
        protected const int EX43 = 39;
        /// <summary>
        /// Row-major positions in a 2×2 S-matrix, computed as 2·(row−1)+(col−1); for S21 that is
        /// 2·1+0 = 2.
        /// </summary>
        protected const int S11 = 0;
        protected const int S12 = 1;
        protected const int S21 = 2;
        protected const int S22 = 3;
        /// <summary>
        /// Port numbers are one-based, unlike the zero-based slot and matrix indices above, so they
        /// must be converted before they are used as array indices.
        /// </summary>
        protected const int PORT1 = 1;
        protected const int PORT2 = 2;
        protected const int PORT3 = 3;
        protected const int PORT4 = 4;

        /// <summary>
        /// Diagnostic switches that all start off.
        /// </summary>
        protected bool DJ_DEBUG = false;
        protected bool DJ_DEBUG_PULSE = false;
        protected bool interp_rev0 = false;

        /// <summary>
        /// Two frequency lists are kept; m_AppFreq and m_AppNumberPoints are the application-side
        /// counterparts of m_Freq and m_NumberPoints, and the two sets need not have the same
        /// length.
        /// </summary>
        protected List<double> m_Freq;
        protected List<double> m_AppFreq;

        protected FloatComplexVector m_AllData;
        protected FloatComplexVector m_RawS;
        protected FloatComplexVector m_CorrS;
        protected FloatComplexVector m_RawCalStand;
        protected FloatComplexVector m_Ocx;
        protected FloatComplexVector m_SlidingLoadData;

        /// <summary>
        /// These arrays are declared without initializers, so they stay null until a routine
        /// allocates them, and they must be sized before any element is indexed.
        /// </summary>
        protected FloatComplexVector[] OCX;
        protected FloatComplexVector[] sData;
        protected FloatComplexVector[] SPr;
        protected FloatComplexVector[] SPc;
        protected FloatComplexVector[] L1S;
        protected FloatComplexVector[] L2S;
        protected FloatComplexVector[] L3S;
        protected FloatComplexVector[] L4S;
        protected FloatComplexVector[] L1SX;
        protected FloatComplexVector[] L2SX;

        /// <summary>
        /// Sixteen override series, one for each entry of a 4×4 S-matrix. Every list starts empty
        /// rather than null, so Add can be called on it without allocating it first.
        /// </summary>
        protected List<FloatComplex> S11r = new List<FloatComplex>(),
            S12r = new List<FloatComplex>(), S13r = new List<FloatComplex>(),
            S14r = new List<FloatComplex>(), S21r = new List<FloatComplex>(),
            S22r = new List<FloatComplex>(), S23r = new List<FloatComplex>(),
            S24r = new List<FloatComplex>(), S31r = new List<FloatComplex>(),
            S32r = new List<FloatComplex>(), S33r = new List<FloatComplex>(),
            S34r = new List<FloatComplex>(), S41r = new List<FloatComplex>(),
            S42r = new List<FloatComplex>(), S43r = new List<FloatComplex>(),
            S44r = new List<FloatComplex>();
        protected int ede_points;
        /// <summary>
        /// Three 4×4 families (A, B and C), each with sixteen lists indexed by the letters a to d.
        /// That gives 48 series, each holding one complex value per frequency point.
        /// </summary>
        protected List<FloatComplex> Aaa = new List<FloatComplex>(), Aab = new List<FloatComplex>(),
            Aac = new List<FloatComplex>(), Aad = new List<FloatComplex>(),
            Aba = new List<FloatComplex>(), Abb = new List<FloatComplex>(),
            Abc = new List<FloatComplex>(), Abd = new List<FloatComplex>(),
            Aca = new List<FloatComplex>(), Acb = new List<FloatComplex>(),
            Acc = new List<FloatComplex>(), Acd = new List<FloatComplex>(),
            Ada = new List<FloatComplex>(), Adb = new List<FloatComplex>(),
            Adc = new List<FloatComplex>(), Add = new List<FloatComplex>(),
            Baa = new List<FloatComplex>(), Bab = new List<FloatComplex>(),
            Bac = new List<FloatComplex>(), Bad = new List<FloatComplex>(),
            Bba = new List<FloatComplex>(), Bbb = new List<FloatComplex>(),
            Bbc = new List<FloatComplex>(), Bbd = new List<FloatComplex>(),
            Bca = new List<FloatComplex>(), Bcb = new List<FloatComplex>(),
            Bcc = new List<FloatComplex>(), Bcd = new List<FloatComplex>(),
            Bda = new List<FloatComplex>(), Bdb = new List<FloatComplex>(),
            Bdc = new List<FloatComplex>(), Bdd = new List<FloatComplex>(),
            Caa = new List<FloatComplex>(), Cab = new List<FloatComplex>(),
            Cac = new List<FloatComplex>(), Cad = new List<FloatComplex>(),
            Cba = new List<FloatComplex>(), Cbb = new List<FloatComplex>(),
            Cbc = new List<FloatComplex>(), Cbd = new List<FloatComplex>(),
            Cca = new List<FloatComplex>(), Ccb = new List<FloatComplex>(),
            Ccc = new List<FloatComplex>(), Ccd = new List<FloatComplex>(),
            Cda = new List<FloatComplex>(), Cdb = new List<FloatComplex>(),
            Cdc = new List<FloatComplex>(), Cdd = new List<FloatComplex>();

        protected bool inEDESetup = false;

        /// <summary>
        /// The corrected s parameters from the selfcal are S11c...
        /// The user set overrides by edit cal are S11r ...
        /// </summary>
        protected List<FloatComplex> S11c = new List<FloatComplex>(),
                            S12c = new List<FloatComplex>(),
                            S13c = new List<FloatComplex>(),
                            S14c = new List<FloatComplex>(),
                            S21c = new List<FloatComplex>(),
                            S22c = new List<FloatComplex>(),
                            S23c = new List<FloatComplex>(),
                            S24c = new List<FloatComplex>(),
                            S31c = new List<FloatComplex>(),
                            S32c = new List<FloatComplex>(),
                            S33c = new List<FloatComplex>(),
                            S34c = new List<FloatComplex>(),
                            S41c = new List<FloatComplex>(),
                            S42c = new List<FloatComplex>(),
                            S43c = new List<FloatComplex>(),
                            S44c = new List<FloatComplex>();

        /// <summary>
        /// Two-port series named by role (x and y) rather than by port number, in override (r) and
        /// corrected (c) sets. These go together with the x/y slot aliases below.
        /// </summary>
        protected List<FloatComplex> Sxxr = new List<FloatComplex>(), 
            Sxyr = new List<FloatComplex>(), 
            Syxr = new List<FloatComplex>(), 
            Syyr = new List<FloatComplex>();
        protected List<FloatComplex> Sxxc = new List<FloatComplex>(), 
            Sxyc = new List<FloatComplex>(), 
            Syxc = new List<FloatComplex>(),
            Syyc = new List<FloatComplex>();
        /// <summary>
        /// A 3×3 set over the roles x, y and z, nine lists in all.
        /// </summary>
        protected List<FloatComplex> Sxxp = new List<FloatComplex>(),
            Sxyp = new List<FloatComplex>(),
            Sxzp = new List<FloatComplex>(),
            Syxp = new List<FloatComplex>(),
            Syyp = new List<FloatComplex>(),
            Syzp = new List<FloatComplex>(),
            Szxp = new List<FloatComplex>(),
            Szyp = new List<FloatComplex>(),
            Szzp = new List<FloatComplex>();

        protected int arb1 = 0;
        /// <summary>
        /// The x/y role aliases default to port 1 as x and port 2 as y. Txy maps to ET21 while ETxy
        /// maps to ET12, and Tyx and ETyx are likewise opposite, so the two naming families cannot
        /// be swapped. AxBx and AyBy hold 0 and 1, not slots from the table.
        /// </summary>
        protected int EDx = ED1, EDy = ED2, Tyy = ET22, Txx = ET11, Txy = ET21, Tyx = ET12,
        EPxS = EP1S, EPyS = EP2S, ETxy = ET12, ETyx = ET21, ETxx = ET11, ETyy = ET22,
        EPxL = EP1L, EPyL = EP2L, EXxy = EX12, EXyx = EX21, AxBx = 0, AyBy = 1;

        //3x3 cal additions
        protected int EDp = ED3, EPpS = EP3S, ETpp = ET33, EPpL = EP3L, ETpx = ET32, ETxp = ET23,
            ETpy = ET31, ETyp = ET13, ETpz = ET33, ETzp = ET33, EPzL = EP3L, EPzS = EP3S, ETxc = ET21, ETcy = ET12,
            ETcc = ET11, EDcom = ED3, EPcomL = EP3L, EPcomS = EP3S, Ryy = ED3, Rxx = EP3L, Rxy = 0, Ryx = 0,
            RRyy = EP3S, RRxx = ED3, RRxy = 0, RRyx = 0, xxport = 0, yyport = 0, LAxBx = 0, LAyBy = 0,
            LLAxBx = 0, LLAyBy = 0, LLLAxBx = 0, LLLAyBy = 0, Lx = 0, Ly = 0, LLx = 0, LLy = 0,
            LLxx = 0, LLxy = 0, LLyx = 0, LLyy = 0, Ox = 0, Oy = 0, Sx = 0, Sy = 0, Lxx = 0, Lxy = 0, Lyx = 0, Lyy = 0, LLLxx = 0, LLLxy = 0, LLLyx = 0, LLLyy = 0;

        /// <summary>
        /// Letter-indexed 3×3 series over ports a, b and c, with an override (r) set and a
        /// corrected (c) set of nine lists each.
        /// </summary>
        protected List<FloatComplex> Saar = new List<FloatComplex>(), 
            Sabr = new List<FloatComplex>(), Sacr = new List<FloatComplex>(),
            Sbar = new List<FloatComplex>(), Sbbr = new List<FloatComplex>(), Sbcr = new List<FloatComplex>(),
            Scar = new List<FloatComplex>(), Scbr = new List<FloatComplex>(), Sccr = new List<FloatComplex>(),
            Saac = new List<FloatComplex>(), Sabc = new List<FloatComplex>(), Sacc = new List<FloatComplex>(),
            Sbac = new List<FloatComplex>(), Sbbc = new List<FloatComplex>(), Sbcc = new List<FloatComplex>(),
            Scac = new List<FloatComplex>(), Scbc = new List<FloatComplex>(), Sccc = new List<FloatComplex>();
       
        /// <summary>
        /// The a, b and c aliases cover ports 1 to 3, and the Z aliases (EDZ, TiZ, TZi, TZZ, EPZS,
        /// EPZL and the like) point at port-4 slots. Tii and TiZ repeat ETii and ETiZ. ZPort, SZ
        /// and OZ are plain integers holding 3, 1 and 2, not slot indices.
        /// </summary>
        protected int EDa = ED1, EDb = ED2, EDc = ED3, EPaS = EP1S, EPbS = EP2S, EPcS = EP3S,
            ETaa = ET11, ETab = ET12, ETac = ET13, ETba = ET21, ETbb = ET22, ETbc = ET23, ETca = ET31, ETcb = ET32,
            EPaL = EP1L, EPbL = EP2L, EPcL = EP3L, EXab = EX12, EXac = EX13, EXba = EX21, EXbc = EX23, EXca = EX31, EXcb = EX32, EDZ = ED4, Tii = ET11, TiZ = ET14, TZi = ET41, TZZ = ET44, EPZS = EP4S, ETiZ = ET14, ETZi = ET41, ETZZ = ET44, EPZL = EP4L, ZPort = 3, SZ = 1, OZ = 2;

        /// <summary>
        /// The protected enum fields start at the enum's default value. The private ones that
        /// follow default to the port-1 (i) and port-2 (j) members, mirroring the integer aliases
        /// in the enum type.
        /// </summary>
        protected MTEnum.ErrorTerms enumiZ, enumZi, enumLMZ, enumxy, enumyx, enumLMx, enumLMy;
        private MTEnum.ErrorTerms EDi = MTEnum.ErrorTerms.ED1, EPiS = MTEnum.ErrorTerms.EP1S,
            ETii = MTEnum.ErrorTerms.ET11, ETji = MTEnum.ErrorTerms.ET21, EPjL = MTEnum.ErrorTerms.EP2L,
            EDj = MTEnum.ErrorTerms.ED2, EPjS = MTEnum.ErrorTerms.EP2S, ETjj = MTEnum.ErrorTerms.ET22,
            ETij = MTEnum.ErrorTerms.ET12, EPiL = MTEnum.ErrorTerms.EP1L, EXji = MTEnum.ErrorTerms.EX21,
            EXij = MTEnum.ErrorTerms.EX12;

        /// <summary>
        /// Default lookup keys for the port, averaged S-parameter, device, crosstalk and standard
        /// names. strPath starts as an empty string.
        /// </summary>
        protected string strPort = "Port1", strPort11 = "S11Avg", strPort12 = "S12Avg", strPort21 = "S21Avg",
            strPort22 = "S22Avg", strDevice1 = "Device1", strDevice2 = "Device2", strDevice3 = "Device3",
            strDevice4 = "Device4", strDevice = "Device1", strPath = "", strX12 = "X12",
            strX21 = "X21", strR11 = "R111", strR12 = "R112", strR21 = "R121", strR22 = "R122",
            strC11 = "C11", strC12 = "C12", strC21 = "C21", strC22 = "C22";

        /// <summary>
        /// A 4×4 working set lettered a to d, with no r or c suffix.
        /// </summary>
        protected List<FloatComplex> Saa = new List<FloatComplex>(),
            Sab = new List<FloatComplex>(), Sac = new List<FloatComplex>(), Sad = new List<FloatComplex>(),
            Sba = new List<FloatComplex>(), Sbb = new List<FloatComplex>(), Sbc = new List<FloatComplex>(),
            Sbd = new List<FloatComplex>(), Sca = new List<FloatComplex>(), Scb = new List<FloatComplex>(),
            Scc = new List<FloatComplex>(), Scd = new List<FloatComplex>(), Sda = new List<FloatComplex>(),
            Sdb = new List<FloatComplex>(), Sdc = new List<FloatComplex>(), Sdd = new List<FloatComplex>();

        protected List<FloatComplex> Snnr = new List<FloatComplex>(),
            Snnc = new List<FloatComplex>(),
            Smnr = new List<FloatComplex>(),
            Smnc = new List<FloatComplex>();
        protected List<FloatComplex> ppData = new List<FloatComplex>();

        /// <summary>
        /// Complex scalars that start at the type's default value. The a, b and d groups each cover
        /// a 4×4 index range, plus one extra scalar, d.
        /// </summary>
        protected FloatComplex a11, a12, a13, a14, a21, a22, a23, a24, a31, a32, a33,
            a34, a41, a42, a43, a44, b11, b12, b13, b14, b21, b22, b23, b24, b31,
            b32, b33, b34, b41, b42, b43, b44, d11, d12, d13, d14, d21, d22, d23,
            d24, d31, d32, d33, d34, d41, d42, d43, d44, d;
        /// <summary>
        /// Both matrices are null until they are assigned.
        /// </summary>
        protected FloatComplexMatrix ADET, ADET1;

        //_swData
        protected int m_NumberPoints, m_AppNumberPoints;
        /// <summary>
        /// The frequency map has no initializer, so it stays null until it is built.
        /// </summary>
        protected int[] m_freqMap;
        protected int m_NumberPorts;
        protected int m_NumberStandards;
        protected int m_MaxTerms;
        protected bool m_IncludeIsolation;
        protected int m_acCounter;
        /// <summary>
        /// These reference-plane and rotation fields are private, so derived routines cannot reach
        /// them directly. The rotation lists are not initialized here and stay null until they are
        /// assigned.
        /// </summary>
        private MTEnum.LRXRefPlaneLocation m_RefPlane;
        protected bool m_UseTrueThru;
        protected bool m_myCheck = false, m_isUniform;
        private double m_rpDistance1;
        private List<FloatComplex> rot1;
        private List<FloatComplex> rot12;
        private List<FloatComplex> rot2;
        private List<FloatComplex> rot3;
        private List<FloatComplex> rot4;
        private List<FloatComplex> rot13;
        private List<FloatComplex> rot14;
        private List<FloatComplex> rot23;
        private List<FloatComplex> rot24;
        private List<FloatComplex> rot34;
        private List<FloatComplex> rotTemp;

        /// <summary>
        /// Three frequency-bin index lists that start empty.
        /// </summary>
        protected List<int> ifreqbin = new List<int>(), ifreqbin2 = new List<int>(), ifreqbinTS = new List<int>();

        /// <summary>
        /// Two-dimensional spline tables for magnitude and phase, both null until they are built.
        /// </summary>
        private NaturalCubicSpline[,] fc_smag;
        private NaturalCubicSpline[,] fc_sphase;

        // Compute conversion factors
        private FloatComplexVector fc_et11, fc_et12, fc_et21, fc_et22;

        protected bool isPerformingLRXTRXMTRLCal = false;
        private CharacterizeEnum characterizeflag;

        #region S8p Post-Processing
        /// <summary>
        /// One cal standard model per entry, null until it is assigned.
        /// </summary>
        protected CalStandardModel[] m_calStandardModel;
        #endregion S8p Post-Processing

        private IChannelAccessPoint channelAccessPoint;
        /// <summary>
        /// Starts false, so the second-adapter path is off unless it is set.
        /// </summary>
        private bool useSecondAdapter = false;

        #region phaseLocalizedTypeGCrossTalk
        private AC_MiddleTierPublic.PostProcessing.Calibration.IS8PData phaseLocalizedTypeGCrossTalkS8PFile;
        /// <summary>
        /// Starts false, so the S8P reference on the line above should only be read after this flag
        /// has been set.
        /// </summary>
        private bool phaseLocalizedTypeGCrossTalkS8PFileLoaded = false;
        /// <summary>
        /// Unlike the single-precision FloatComplex storage elsewhere, these matrices hold
        /// double-precision complex values.
        /// </summary>
        private DoubleComplexMatrix plg_AT;
        private DoubleComplexMatrix plg_BT;
        private DoubleComplexMatrix plg_CT;
        private DoubleComplexMatrix plg_DT;
        private DoubleComplexMatrix plg_S21a;
        private DoubleComplexMatrix plg_S12a;
        private DoubleComplexMatrix plg_S21b;
        private DoubleComplexMatrix plg_S12b;
        private DoubleComplexMatrix plg_S11a;
        private DoubleComplexMatrix plg_S22b;
        private DoubleComplexMatrix plg_S11F;
        private DoubleComplexMatrix plg_S22F;
        #endregion phaseLocalizedTypeGCrossTalk

        #region Ports_Extensions
        /// <summary>
        /// Each of the four ports has its own set of six values: distance, loss, loss coefficient
        /// (_a), reference frequency (_fref), exponent and phase offset. Port 1's distance is
        /// declared separately, further up. The exponent is stored as a float while the other five
        /// values are doubles.
        /// </summary>
        private double m_rpLoss1;
        private double m_rpLoss1_a;
        private double m_rpLoss1_fref;
        private float m_rpLoss1_exponent;
        private double m_rpPhaseoffset1;
        private double m_rpDistance2;
        private double m_rpLoss2;
        private double m_rpLoss2_a;
        private double m_rpLoss2_fref;
        private float m_rpLoss2_exponent;
        private double m_rpPhaseoffset2;
        private double m_rpDistance3;
        private double m_rpLoss3;
        private double m_rpLoss3_a;
        private double m_rpLoss3_fref;
        private float m_rpLoss3_exponent;
        private double m_rpPhaseoffset3;
        private double m_rpDistance4;
        private double m_rpLoss4;
        private double m_rpLoss4_a;
        private double m_rpLoss4_fref;
        private float m_rpLoss4_exponent;
        private double m_rpPhaseoffset4;
        // The size depends on the number of ports
        protected DoubleVector m_FreqAdjusted;
        #endregion Ports_Extensions

        #region Supporting variables
        // Waveguide
        private double m_WaveguideCutoff;
        /// <summary>
        /// Waveguide and microstrip line parameters that start at zero until they are set.
        /// </summary>
        private double m_WaveguideDielectric;
        // MicroStrip
        private double m_MStripStripWidth;
        private double m_MStripSubThickness;
        private double m_MStripSubDielectric;
        private double m_MStripEffDielectric;
        private double m_ReferenceReactance;
        // Thru Calibration - not included in calibration route
        protected double m_ThruLength;
        /// <summary>
        /// Six lengths, one for each unordered pair of four ports (4·3/2 = 6). They are used
        /// alongside the single m_ThruLength.
        /// </summary>
        protected double m_ThruLength12;
        protected double m_ThruLength13;
        protected double m_ThruLength14;
        protected double m_ThruLength23;
        protected double m_ThruLength24;
        protected double m_ThruLength34;
        #endregion Supporting variables
    }
}
