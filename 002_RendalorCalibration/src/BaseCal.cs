using System;

using System.IO;
using Rendalor.AC.AC_Switch;
using Rendalor.AC.AC_Utilities;
using Rendalor.AC.AC_ServerPublic;
using Rendalor.AC.AC_MiddleTierPublic;
using Rendalor.Utilities;
using CenterSpace.NMath.Analysis;
using CenterSpace.NMath.Core;

namespace Rendalor.Calibration
{
  using Math = System.Math;

  /// <summary>
  /// Shared base for the calibration methods. Because the class is [Serializable], every instance
  /// field, private ones included, is part of the serialized form unless it is marked otherwise.
  /// Renaming, removing or retyping a field therefore changes what can be read back from data that
  /// was serialized before the change.
  /// </summary>
  [Serializable]
  public class BaseCal
  {
    protected System.Collections.Generic.List<double> m_Freq;
    protected System.Collections.Generic.List<double> m_AppFreq;
    protected bool DJ_DEBUG = false;
    protected bool interp_rev0;

    //Constants
    public const double Nepers = 8.68589;
    public const int BigNumber = 100000;
    public const double AC_Fudge_Low = 2.4e6;
    public const double AC_Fudge_Hi = 4.0e6;
    public const short TERMINATOR = -1;

    //Caja bins
    private const int CajaLowBins_rev1 = 15;
    private const int CajaBins = 17;
    private const int CajaBinsOriginal = 7; //support for earlier caja's
    private const int myBins = 17;
    //Constants

    //Number of cal terms in the RendalorCommon_E firmware - IF order or number of calterms changes, then must also update follwoing defs
    //-------OLD USAGE--- Order MUST be in this order for refcal_flat to work correctly!------
    private const int FC_ED1 = 0;
    /// <summary>
    /// Firmware error-term layout. Its indices differ from the protected table below (FC_ET11 is 1
    /// but ET11 is 2), so an index taken from one table does not address the same term in the
    /// other. Any mapping between the two has to be explicit.
    /// </summary>
    private const int FC_ET11 = 1;
    private const int FC_ET21 = 2;
    private const int FC_ED2 = 3;
    private const int FC_ET22 = 4;
    private const int FC_ET12 = 5;
    private const int FC_EP1S = 6;
    private const int FC_EP2S = 7;
    /// <summary>
    /// Ports 3 and 4 occupy 8..15 in the same pattern that ports 1 and 2 use at 0..7, shifted by 8
    /// (FC_ED1 0 becomes FC_ED3 8, FC_EP2S 7 becomes FC_EP4S 15). Keep that offset if either block
    /// is edited.
    /// </summary>
    private const int FC_ED3 = 8;
    private const int FC_ET33 = 9;
    private const int FC_ET43 = 10;
    private const int FC_ED4 = 11;
    private const int FC_ET44 = 12;
    private const int FC_ET34 = 13;
    private const int FC_EP3S = 14;
    private const int FC_EP4S = 15;
    /// <summary>
    /// Indices 16..39 hold the EP?L, EX and cross-port ET terms. The table has 40 entries in all,
    /// the same count as the protected layout (0..39).
    /// </summary>
    private const int FC_EP2L = 16;
    private const int FC_EX21 = 17;
    private const int FC_EP1L = 18;
    private const int FC_EX12 = 19;
    private const int FC_ET31 = 20;
    private const int FC_ET32 = 21;
    private const int FC_ET13 = 22;
    private const int FC_ET23 = 23;
    private const int FC_EP3L = 24;
    private const int FC_EX31 = 25;
    private const int FC_EX32 = 26;
    private const int FC_EX13 = 27;
    private const int FC_EX23 = 28;
    private const int FC_ET14 = 29;
    private const int FC_ET41 = 30;
    private const int FC_ET24 = 31;
    private const int FC_ET42 = 32;
    private const int FC_EP4L = 33;
    private const int FC_EX14 = 34;
    private const int FC_EX24 = 35;
    private const int FC_EX34 = 36;
    private const int FC_EX41 = 37;
    private const int FC_EX42 = 38;
    private const int FC_EX43 = 39;

    protected CenterSpace.NMath.Core.DoubleVector m_FreqAdjusted;

    //Constants
    protected const double Light_Speed = 299792458.0;
    /// <summary>
    /// Radians per hertz per metre. Frequency times length times this gives phase, e.g. 1e9 Hz over
    /// 0.1 m gives 2*pi*1e8/299792458, about 2.096 rad (about 120 degrees). The speed of light is
    /// written out again here rather than taken from Light_Speed, so the two values must change
    /// together.
    /// </summary>
    protected const double TwoPidC = 2.0 * Math.PI / 299792458.0;

    //---Error type constants--
    protected const int ED1 = 0;
    /// <summary>
    /// Each port 2 term sits exactly 6 above its port 1 counterpart, in the same order (ED1 0 / ED2
    /// 6, EP1S 1 / EP2S 7, ET11 2 / ET22 8, ET21 3 / ET12 9, EP2L 4 / EP1L 10, EX21 5 / EX12 11).
    /// Adding 6 to a port 1 index only works while this holds.
    /// </summary>
    protected const int ED2 = 6;         //EDii

    protected const int EP1S = 1;
    protected const int EP2S = 7;      //EPiS

    protected const int ET11 = 2;
    protected const int ET22 = 8;      //ETii

    protected const int ET21 = 3;
    protected const int ET12 = 9;      //ETji, ETij

    protected const int EP2L = 4;
    protected const int EP1L = 10;     //EPiL

    protected const int EX21 = 5;
    protected const int EX12 = 11;     //EXji, EXij

    /// <summary>
    /// The port 3 block runs from 12 to 23 but does not repeat the port 1 order: ED3 is 12 while
    /// EP3S is 19, not 13. Offsets that work for ports 1 and 2 do not apply here.
    /// </summary>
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

    /// <summary>
    /// The port 4 block runs from 24 to 39 with 16 terms, against 12 for port 3 and 6 each for
    /// ports 1 and 2. The whole layout spans 0..39, which is 40 terms.
    /// </summary>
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
    /// These offsets match the ED, EPS and ETii positions inside the port 1 and port 2 blocks only
    /// (ED2 = 6 + EDN, EP2S = 6 + EPNS, ET22 = 6 + ETNN). They do not locate the port 3 or port 4
    /// terms.
    /// </summary>
    protected const int EDN = 0;
    protected const int EPNS = 1;
    protected const int ETNN = 2;

    /// <summary>
    /// Row-major index into a 2x2 S matrix: (row - 1) * 2 + (column - 1). For example, S21 = 1 * 2
    /// + 0 = 2 and S12 = 0 * 2 + 1 = 1.
    /// </summary>
    protected const int S11 = 0, S12 = 1,
      S21 = 2, S22 = 3;

    /// <summary>
    /// Port numbers here start at 1, while the xxPort, yyPortStart and yyPortStop fields are
    /// commented as starting at 0.
    /// </summary>
    protected const int PORT1 = 1, PORT2 = 2, PORT3 = 3, PORT4 = 4;
    /// <summary>
    /// 65535 is 0xFFFF, the largest unsigned 16-bit value, so it can never equal PORT1..PORT4.
    /// </summary>
    protected const int PORTN = 65535;

    //The Cal Measured Data
    protected CenterSpace.NMath.Core.FloatComplexVector m_AllData;
    protected CenterSpace.NMath.Core.FloatComplexVector m_RawS;
    protected CenterSpace.NMath.Core.FloatComplexVector m_CorrS;


    //Port terminated measurements in S parameters
    //       Data [0] [1] [2]
    // Port 1    S11  S12  S13 <- S12 might be useful on a Isolation Reference Cal
    // Port 2    S21  S22  S23 
    // Port 3    S31  S32  S33 

    //Not just printing but plot
    //       Data [0] [1]
    // Port 1    S11  S21 <- S21 No thru but might be useful when troubleshooting
    // Port 2    S12  S22 <- S12 -""-

    //Raw Cal Standard measured data
    protected CenterSpace.NMath.Core.FloatComplexVector m_RawCalStand;

    //Offset Cal Data
    protected CenterSpace.NMath.Core.FloatComplexVector m_Ocx;

    //Sliding load data
    protected CenterSpace.NMath.Core.FloatComplexVector m_SlidingLoadData;

    //added for three port iso
    protected CenterSpace.NMath.Core.FloatComplexVector[] OCX = new CenterSpace.NMath.Core.FloatComplexVector[3]; // 3 is the total number of port3 combos available to select from ICat GUI.. no matter who many the user selects

    //Offset Cal Data
    protected CenterSpace.NMath.Core.FloatComplexVector[] sData;

    //SPr-ports terminated by non-transmitting standards (SR<1)
    protected CenterSpace.NMath.Core.FloatComplexVector[] SPr; //One Path Cal

    //SPc-ports terminated by transmitting standards (SR>1)
    protected CenterSpace.NMath.Core.FloatComplexVector[] SPc; //One Path Cal

    //SnnN-Non transmitting standards where n is port and N is the standard
    //Many Paths
    protected CenterSpace.NMath.Core.FloatComplexVector[] L1S; //cal 1, port - One Path Cal
    protected CenterSpace.NMath.Core.FloatComplexVector[] L2S; //cal 2, no port
    protected CenterSpace.NMath.Core.FloatComplexVector[] L3S; //cal 3, port 2 - One Path Cal
    protected CenterSpace.NMath.Core.FloatComplexVector[] L4S; //cal 4, no port

    //Solo
    protected CenterSpace.NMath.Core.FloatComplexVector[] L1SX; //cal1 - One Path Cal
    protected CenterSpace.NMath.Core.FloatComplexVector[] L2SX; //cal1 - One Path Cal


    //SmnR-transmit standard terminated by nonrefleciive thru measurements
    protected System.Collections.Generic.List<FloatComplex> S11r;
    protected System.Collections.Generic.List<FloatComplex> S12r;
    protected System.Collections.Generic.List<FloatComplex> S13r;
    protected System.Collections.Generic.List<FloatComplex> S14r;
    protected System.Collections.Generic.List<FloatComplex> S21r;
    protected System.Collections.Generic.List<FloatComplex> S22r;
    protected System.Collections.Generic.List<FloatComplex> S23r;
    protected System.Collections.Generic.List<FloatComplex> S24r;
    protected System.Collections.Generic.List<FloatComplex> S31r;
    protected System.Collections.Generic.List<FloatComplex> S32r;
    protected System.Collections.Generic.List<FloatComplex> S33r;
    protected System.Collections.Generic.List<FloatComplex> S34r;
    protected System.Collections.Generic.List<FloatComplex> S41r;
    protected System.Collections.Generic.List<FloatComplex> S42r;
    protected System.Collections.Generic.List<FloatComplex> S43r;
    protected System.Collections.Generic.List<FloatComplex> S44r;
    protected System.Collections.Generic.List<FloatComplex> SXYr;

    //EDE attributes

    protected int ede_points;
    protected System.Collections.Generic.List<FloatComplex> Aaa;
    protected System.Collections.Generic.List<FloatComplex> Aab;
    protected System.Collections.Generic.List<FloatComplex> Aac;
    protected System.Collections.Generic.List<FloatComplex> Aad;
    protected System.Collections.Generic.List<FloatComplex> Aba;
    protected System.Collections.Generic.List<FloatComplex> Abb;
    protected System.Collections.Generic.List<FloatComplex> Abc;
    protected System.Collections.Generic.List<FloatComplex> Abd;
    protected System.Collections.Generic.List<FloatComplex> Aca;
    protected System.Collections.Generic.List<FloatComplex> Acb;
    protected System.Collections.Generic.List<FloatComplex> Acc;
    protected System.Collections.Generic.List<FloatComplex> Acd;
    protected System.Collections.Generic.List<FloatComplex> Ada;
    protected System.Collections.Generic.List<FloatComplex> Adb;
    protected System.Collections.Generic.List<FloatComplex> Adc;
    protected System.Collections.Generic.List<FloatComplex> Add;

    /* Ex:
      B11p11 = 1-E(1,0,1)
      B12p12 = 1-E(1,1,1)
      B13p13 = 1-E(1,2,1)
      B21p21 = 1-E(1,2,0)
      B22p22 = 1-E(1,2,2)
      B23p23 = 1-E(1,0,2)
      B31p31 = 1-E(0,2,0)
      B32p32 = 1-E(0,2,1)
      B33p33 = 1-E(0,2,2)   */
    protected System.Collections.Generic.List<FloatComplex> Baa;
    protected System.Collections.Generic.List<FloatComplex> Bab;
    protected System.Collections.Generic.List<FloatComplex> Bac;
    protected System.Collections.Generic.List<FloatComplex> Bad;
    protected System.Collections.Generic.List<FloatComplex> Bba;
    protected System.Collections.Generic.List<FloatComplex> Bbb;
    protected System.Collections.Generic.List<FloatComplex> Bbc;
    protected System.Collections.Generic.List<FloatComplex> Bbd;
    protected System.Collections.Generic.List<FloatComplex> Bca;
    protected System.Collections.Generic.List<FloatComplex> Bcb;
    protected System.Collections.Generic.List<FloatComplex> Bcc;
    protected System.Collections.Generic.List<FloatComplex> Bcd;
    protected System.Collections.Generic.List<FloatComplex> Bda;
    protected System.Collections.Generic.List<FloatComplex> Bdb;
    protected System.Collections.Generic.List<FloatComplex> Bdc;
    protected System.Collections.Generic.List<FloatComplex> Bdd;

    /* Ex:
       C11p1 = -(F(0)-G(0)*E(0,1,1))
       C12p1 = -(F(0)-G(0)*E(0,1,2))
       C13p1 = -(F(0)-G(0)*E(0,1,3))
       C14p1 = -(F(0)-G(0)*E(0,1,0))
       C21p2 = -(F(0)-G(0)*E(1,2,1))
       C22p2 = -(F(0)-G(0)*E(1,2,2))
       C23p2 = -(F(0)-G(0)*E(1,2,3))
       C24p2 = -(F(0)-G(0)*E(1,2,0))
       C31p3 = -(F(0)-G(0)*E(2,0,1))
       C32p3 = -(F(0)-G(0)*E(2,0,2))
       C33p3 = -(F(0)-G(0)*E(2,0,3))
       C34p3 = -(F(0)-G(0)*E(2,0,0))
       C41p4 = -(F(0)-G(0)*E(3,0,1))
       C42p4 = -(F(0)-G(0)*E(3,0,2))
       C43p4 = -(F(0)-G(0)*E(3,0,3))
       C44p4 = -(F(0)-G(0)*E(3,0,0))  */
    protected System.Collections.Generic.List<FloatComplex> Caa;
    protected System.Collections.Generic.List<FloatComplex> Cab;
    protected System.Collections.Generic.List<FloatComplex> Cac;
    protected System.Collections.Generic.List<FloatComplex> Cad;
    protected System.Collections.Generic.List<FloatComplex> Cba;
    protected System.Collections.Generic.List<FloatComplex> Cbb;
    protected System.Collections.Generic.List<FloatComplex> Cbc;
    protected System.Collections.Generic.List<FloatComplex> Cbd;
    protected System.Collections.Generic.List<FloatComplex> Cca;
    protected System.Collections.Generic.List<FloatComplex> Ccb;
    protected System.Collections.Generic.List<FloatComplex> Ccc;
    protected System.Collections.Generic.List<FloatComplex> Ccd;
    protected System.Collections.Generic.List<FloatComplex> Cda;
    protected System.Collections.Generic.List<FloatComplex> Cdb;
    protected System.Collections.Generic.List<FloatComplex> Cdc;
    protected System.Collections.Generic.List<FloatComplex> Cdd;

    protected bool inEDESetup;
    protected bool m_UseTrueThru;
    protected bool m_myCheck;
    protected bool m_UseS2PThru;

    private AC_MiddleTierPublic.MTEnum.LRXRefPlaneLocation m_RefPlane;

    //EDE Pre-Measurements

    protected System.Collections.Generic.List<FloatComplex> S11c;
    protected System.Collections.Generic.List<FloatComplex> S12c;
    protected System.Collections.Generic.List<FloatComplex> S13c;
    protected System.Collections.Generic.List<FloatComplex> S14c;
    protected System.Collections.Generic.List<FloatComplex> S21c;
    protected System.Collections.Generic.List<FloatComplex> S22c;
    protected System.Collections.Generic.List<FloatComplex> S23c;
    protected System.Collections.Generic.List<FloatComplex> S24c;
    protected System.Collections.Generic.List<FloatComplex> S31c;
    protected System.Collections.Generic.List<FloatComplex> S32c;
    protected System.Collections.Generic.List<FloatComplex> S33c;
    protected System.Collections.Generic.List<FloatComplex> S34c;
    protected System.Collections.Generic.List<FloatComplex> S41c;
    protected System.Collections.Generic.List<FloatComplex> S42c;
    protected System.Collections.Generic.List<FloatComplex> S43c;
    protected System.Collections.Generic.List<FloatComplex> S44c;
    protected System.Collections.Generic.List<FloatComplex> SXYc;


    //EDE attributes

    protected int arb1;
    //Port1
    protected int EDx, EDy;
    protected int Tyy;
    protected int Txx;
    protected int Txy;
    protected int Tyx;

    protected int EPxS;
    protected int EPyS;

    protected int ETxy;
    protected int ETyx;
    protected int ETxx;
    protected int ETyy;


    //Port2
    protected int EPxL;
    protected int EPyL;

    protected int EXxy;
    protected int EXyx;

    //Double Terminated
    protected int AxBx;
    protected int AyBy;

    //Port 3 variables - similar to Port 1
    // The three port iso addition
    protected int EDp;
    protected int EPpS;
    protected int ETpp;

    //Port 4 variables
    protected int EPpL;

    //velocity matching....have three port measurments when there are three paths when doing an intermix...
    protected int ETpx;
    protected int ETxp;      //used for velocity matching...
    protected int ETpy;
    protected int ETyp;      //used for velocity matching...
    protected int ETpz;
    protected int ETzp;			//used for velocity matching...
    protected int EPzL;

    //Double Terminated                                                                   
    protected int EPzS;                                                                   //Z reference port for velocity matching... 

    //Leakage terms
    protected int ETxc;
    protected int ETcy;
    protected int ETcc;

    //Port1 Reflection
    protected int Ryy;
    protected int Rxx;
    protected int Rxy;
    protected int Ryx;

    //Port2 Reflection
    protected int RRyy;
    protected int RRxx;
    protected int RRxy;
    protected int RRyx;

    //Port processing 
    protected int xxport;
    protected int yyport;

    //Solo
    protected int LAxBx;
    protected int LAyBy;

    //Solo2
    protected int LLAxBx;
    protected int LLAyBy;

    //Solo3
    protected int LLLAxBx;
    protected int LLLAyBy;

    //Load 
    protected int Lx, Ly;

    //Load 2
    protected int LLx, LLy;

    //Load 3
    protected int LLxx, LLxy;
    protected int LLyx, LLyy;

    protected int Ox, Oy;
    protected int Sx, Sy;

    //Line U-Thru X,Y
    protected int Lxx, Lxy;
    protected int Lyx, Lyy;

    //Line2 U-Thru X,Y
    protected int LLLxx, LLLxy;
    protected int LLLyx, LLLyy;

    /* Standards added by cmd ***************************************************
    Electronic Cal; S parameters for:
                   calx	definitions
                    a11	uthru1 [words|pwordsXpwords]
                    a21	uthru1 [pwordsXpwords|pwordsXcport|cportXcport]
                    a12	uthru2 [words|pwordsXpwords]
                    a22	uthru2 [pwordsXpwords|pwordsXcport|cportXcport]
                    a11p1	pwords
                    a21p1	pwordsXpwords
      */
    //EDE attributes
    protected System.Collections.Generic.List<FloatComplex> Saar;
    protected System.Collections.Generic.List<FloatComplex> Sabr;
    protected System.Collections.Generic.List<FloatComplex> Sacr;//Sxx
    protected System.Collections.Generic.List<FloatComplex> Sbar;
    protected System.Collections.Generic.List<FloatComplex> Sbbr;
    protected System.Collections.Generic.List<FloatComplex> Sbcr;//Sxy
    protected System.Collections.Generic.List<FloatComplex> Scar;//Syx
    protected System.Collections.Generic.List<FloatComplex> Scbr;
    protected System.Collections.Generic.List<FloatComplex> Sccr;//Syy

    //EDE attributes for the compound
    protected System.Collections.Generic.List<FloatComplex> Saac;
    protected System.Collections.Generic.List<FloatComplex> Sabc;
    protected System.Collections.Generic.List<FloatComplex> Sacc;//Sxx
    protected System.Collections.Generic.List<FloatComplex> Sbac;
    protected System.Collections.Generic.List<FloatComplex> Sbbc;
    protected System.Collections.Generic.List<FloatComplex> Sbcc;//Sxy
    protected System.Collections.Generic.List<FloatComplex> Scac;//Syx
    protected System.Collections.Generic.List<FloatComplex> Scbc;
    protected System.Collections.Generic.List<FloatComplex> Sccc;//Syy

    //Port1
    protected int EDa, EDb, EDc;
    protected int EPaS, EPbS, EPcS;
    protected int ETaa, ETab, ETac, ETba, ETbb, ETbc, ETca, ETcb;

    //Port2
    protected int EPaL, EPbL, EPcL;

    protected int EXab, EXac;
    protected int EXba, EXbc;
    protected int EXca, EXcb;

    //Port3
    protected int EDZ;

    protected int Tii;
    protected int TiZ, TZi, TZZ;
    protected int EPZS;
    protected int ETiZ, ETZi, ETZZ;
    protected int EPZL;

    //velocity matching....attributes for S,C*,O with velocity preservation
    protected int ZPort;
    protected int SZ, OZ;

    //Error terms used
    protected MTEnum.ErrorTerms enumiZ, enumZi, enumLMZ;

    //Error terms used
    protected MTEnum.ErrorTerms enumxy, enumyx, enumLMx, enumLMy;
    private MTEnum.ErrorTerms EDi, EPiS, ETii, ETji;
    private MTEnum.ErrorTerms EPjL, EDj, EPjS, ETjj, ETij, EPiL, EXji, EXij;
    protected System.Collections.Generic.List<int> ifreqbin;
    protected System.Collections.Generic.List<int> ifreqbin2;
    protected System.Collections.Generic.List<int> ifreqbinTS;

    private CenterSpace.NMath.Core.NaturalCubicSpline[,] fc_smag;
    private CenterSpace.NMath.Core.NaturalCubicSpline[,] fc_sphase;
    private CenterSpace.NMath.Core.FloatComplexVector fc_et11;
    private CenterSpace.NMath.Core.FloatComplexVector fc_et12;
    private CenterSpace.NMath.Core.FloatComplexVector fc_et21;
    private CenterSpace.NMath.Core.FloatComplexVector fc_et22;

    protected int m_acCounter;
    protected int[] m_freqMap;

    //Device Descriptions
    protected string strPort, strPort11, strPort12, strPort21, strPort22;
    protected string strDevice1, strDevice2, strDevice3, strDevice4;
    protected string strX12, strX21;
    protected string strR11, strR12, strR21, strR22;
    protected string strC11, strC12, strC21, strC22;

    //Port Terminated Raw S-Parameter Data - VNA Cal Set 
    protected System.Collections.Generic.List<FloatComplex> Saa;
    protected System.Collections.Generic.List<FloatComplex> Sab;
    protected System.Collections.Generic.List<FloatComplex> Sac;
    protected System.Collections.Generic.List<FloatComplex> Sad;
    protected System.Collections.Generic.List<FloatComplex> Sba;
    protected System.Collections.Generic.List<FloatComplex> Sbb;
    protected System.Collections.Generic.List<FloatComplex> Sbc;
    protected System.Collections.Generic.List<FloatComplex> Sbd;
    protected System.Collections.Generic.List<FloatComplex> Sca;
    protected System.Collections.Generic.List<FloatComplex> Scb;
    protected System.Collections.Generic.List<FloatComplex> Scc;
    protected System.Collections.Generic.List<FloatComplex> Scd;
    protected System.Collections.Generic.List<FloatComplex> Sda;
    protected System.Collections.Generic.List<FloatComplex> Sdb;
    protected System.Collections.Generic.List<FloatComplex> Sdc;
    protected System.Collections.Generic.List<FloatComplex> Sdd;

    //Port Terminated TSUS - VNA Cal Set
    protected System.Collections.Generic.List<FloatComplex> Sxxr;
    protected System.Collections.Generic.List<FloatComplex> Sxyr;
    protected System.Collections.Generic.List<FloatComplex> Syxr;
    protected System.Collections.Generic.List<FloatComplex> Syyr;
    protected System.Collections.Generic.List<FloatComplex> Sxxc;
    protected System.Collections.Generic.List<FloatComplex> Sxyc;
    protected System.Collections.Generic.List<FloatComplex> Syxc;
    protected System.Collections.Generic.List<FloatComplex> Syyc;
    protected System.Collections.Generic.List<FloatComplex> Sxxp;
    protected System.Collections.Generic.List<FloatComplex> Sxyp;
    protected System.Collections.Generic.List<FloatComplex> Sxzp;
    protected System.Collections.Generic.List<FloatComplex> Syxp;
    protected System.Collections.Generic.List<FloatComplex> Syyp;
    protected System.Collections.Generic.List<FloatComplex> Syzp;
    protected System.Collections.Generic.List<FloatComplex> Szxp;
    protected System.Collections.Generic.List<FloatComplex> Szyp;
    protected System.Collections.Generic.List<FloatComplex> Szzp;

    //Storage for a most current two part load or thru - I.E. measured and converted to cal standard, factors in line length if applicable
    protected System.Collections.Generic.List<FloatComplex> Snnr, Snnc;
    protected System.Collections.Generic.List<FloatComplex> Smnr, Smnc;
    protected System.Collections.Generic.List<FloatComplex> ppData;

    protected FloatComplex a11;
    protected FloatComplex a12;
    protected FloatComplex a13;
    protected FloatComplex a14;
    protected FloatComplex a21;
    protected FloatComplex a22;
    protected FloatComplex a23;
    protected FloatComplex a24;
    protected FloatComplex a31;
    protected FloatComplex a32;
    protected FloatComplex a33;
    protected FloatComplex a34;
    protected FloatComplex a41;
    protected FloatComplex a42;
    protected FloatComplex a43;
    protected FloatComplex a44;
    protected FloatComplex b11;
    protected FloatComplex b12;
    protected FloatComplex b13;
    protected FloatComplex b14;
    protected FloatComplex b21;
    protected FloatComplex b22;
    protected FloatComplex b23;
    protected FloatComplex b24;
    protected FloatComplex b31;
    protected FloatComplex b32;
    protected FloatComplex b33;
    protected FloatComplex b34;
    protected FloatComplex b41;
    protected FloatComplex b42;
    protected FloatComplex b43;
    protected FloatComplex b44;
    protected FloatComplex d11;
    protected FloatComplex d12;
    protected FloatComplex d13;
    protected FloatComplex d14;
    protected FloatComplex d21;
    protected FloatComplex d22;
    protected FloatComplex d23;
    protected FloatComplex d24;
    protected FloatComplex d31;
    protected FloatComplex d32;
    protected FloatComplex d33;
    protected FloatComplex d34;
    protected FloatComplex d41;
    protected FloatComplex d42;
    protected FloatComplex d43;
    protected FloatComplex d44;
    protected FloatComplex d;

    protected CenterSpace.NMath.Core.FloatComplexMatrix ADET, ADET1;

    /// <summary>
    /// Only EChardisabled has an explicit value (0). The rest count up implicitly from EUserChar 1
    /// to EDoULChIso 11. Inserting or reordering members renumbers every later one, which changes
    /// the meaning of any value stored as a number, including characterizeflag in serialized data.
    /// </summary>
    public enum CharacterizeEnum { EChardisabled = 0, EUserChar, EDoSingleCharacterize, EDoULChC, EDoULChCM, EDoULChCCM,
                            EDoULCharTriplethCompound, EDoULChCJustTG, EDoULChCJustTGM,
                            EDoULCha21EqTGTs11EqU, EDoULChIsolCCM,EDoULChIso
  };

    private CharacterizeEnum characterizeflag;

    // Ports in actual use
    protected int m_NumberPorts;
    // Standards in calibration
    protected int m_NumberStandards;
    // Data points in calibration
    protected int m_NumberPoints;
    // Max data points in calibration
    protected int m_AppNumberPoints;
    protected int m_MaxTerms;
    protected bool m_IncludeIsolation;
    /// <summary>
    /// The reference-plane offset is held per port as a distance, a loss and a phase offset. That
    /// makes three values for each of the four ports, with the suffix giving the 1-based port
    /// number.
    /// </summary>
    private double m_rpDistance1;
    private double m_rpLoss1;
    private double m_rpPhaseoffset1;
    private double m_rpDistance2;
    private double m_rpLoss2;
    private double m_rpPhaseoffset2;
    private double m_rpDistance3;
    private double m_rpLoss3;
    private double m_rpPhaseoffset3;
    private double m_rpDistance4;
    private double m_rpLoss4;
    private double m_rpPhaseoffset4;

    /// <summary>
    /// There are ten lists: one per port (rot1..rot4) and one per unordered port pair (12, 13, 14,
    /// 23, 24, 34). Four ports give 4 + 6 = 10, and the pairs match the per-pair thru lengths
    /// below.
    /// </summary>
    private System.Collections.Generic.List<FloatComplex> rot1, rot12, rot2, rot3, rot4, rot13, rot14, rot23, rot24, rot34;

    // All FOUR PORTS START AT 0!  reports start at 1!!!
    protected int xxPort, yyPortStart, yyPortStop;

    //Waveguide utility data
    private double m_WaveguideCutoff;
    private double m_WaveguideDielectric;
    //Microstrip utility data
    private double m_MStripStripWidth;
    private double m_MStripSubThickness;
    private double m_MStripSubDielectric;
    private double m_MStripEffDielectric;
    //Coax Utility data
    private double m_ReferenceReactance;

    // Length of thru
    protected double m_ThruLength;
    /// <summary>
    /// The six pair lengths cover each unordered pair of four ports once (4 choose 2 = 6). There is
    /// no separate field for a reversed pair such as 21, so a lookup for ports 2 and 1 lands on
    /// m_ThruLength12.
    /// </summary>
    protected double m_ThruLength12;
    protected double m_ThruLength13;
    protected double m_ThruLength14;
    protected double m_ThruLength23;
    protected double m_ThruLength24;
    protected double m_ThruLength34;

    protected CalStandardModel[] m_calStandardModel;

    //True if the standards have uniformaly spaced frequency data across the range
    protected bool m_isUniform;

    protected double m_breakPoint;
    protected double m_breakPointB;

    private IChannelAccessPoint channelAccessPoint;


  }//BaseCal 

}//Rendalor.Calibration
