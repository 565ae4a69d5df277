using System;
using System.Drawing;
using CenterSpace.NMath.Core;

using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;

namespace AC_MiddleTier
{
	/// <summary>
	/// Summary description for IntMTConstants.
	/// </summary>
	[Serializable]
	public class IntMTConstants
	{
		/// <summary>
		/// software version number
		/// </summary>
		public const string SoftwareVersion = "V1.1.05.0002";

		/// <summary>
		/// last backward compatible version
		/// </summary>
		public const string LastBackwardCompatibleVersion = "1.0.0f0";

		/// <summary>
		/// max version number length
		/// </summary>
		public const int MaxVersionLength = 12;
		
		/// <summary>
		/// last compatible firmware version
		/// </summary>
		public const string LastFirmwareCompatibleVersion = "1.0.0f0";
		
		/// <summary>
		/// current compatible firmware version
		/// </summary>
		public const string CurrentFirmwareCompatibleVersion = "1.1.0f2";

		/// <summary>
		/// last compatible firmware version for Vector Star with frequency extender.
		/// </summary>
		public const string LastFirmwareKrakatoaCompatibleVersion = "1.0.1d0";

		/// <summary>
		/// current compatible firmware version for Vector Star with frequency extender.
		/// </summary>
		public const string CurrentFirmwareKrakatoaCompatibleVersion = "1.0.1d0";
		
		/// <summary>
		/// last compatible firmware version for S810E
		/// </summary>
		public const int MollyFreqOptCompatibleFWVersionV2 = 34652206;

		/// <summary>
		/// last compatible firmware version for S810D
		/// </summary>
		public const int MollyFreqOptCompatibleFWVersionV1 = 16891910;

		/// <summary>
		/// Molly S/N 2000020 contains a compatible FW which has inconsistency in 
		/// the appearance of the build date.
		/// S/N 2000020 FW was built after the Molly official build date. To make
		/// a comparision i.e greater or less or equal, hardcoded date to official build date
		/// for the S/N 2000020.
		/// </summary>
		public const int MollySpeedupFWVersionStart = 17891328;

		/// <summary>
		/// backplane version rev 2
		/// </summary>
		public const double BackPlaneVersionRev2 = 1.06;

		/// <summary>
		/// VNA control register #1 detail.
		/// </summary>
		public const uint VNACR1_DIV1_DIS_A = 0x1;
		/// <summary>
		/// Each VNACR1 value is a single bit, so flags combine with | and clear with &amp; ~flag.
		/// Bits 0x1 through 0x20000000 are all used, and bits 30 and 31 are unassigned.
		/// </summary>
		public const uint VNACR1_DIVA_EN_A = 0x2;
		public const uint VNACR1_DIVA_SW1_A = 0x4;
		public const uint VNACR1_DIVB_EN_A = 0x8;
		/// <summary>
		/// The B-side flag takes the lower bit (0x10) and the A-side flag the next one (0x20), so
		/// do not assume the A/B pairs follow a fixed bit order.
		/// </summary>
		public const uint VNACR1_OUTGT4G_B = 0x10;
		public const uint VNACR1_OUTGT4G_A = 0x20;
		public const uint VNACR1_DIVB_SW1_A = 0x40;
		public const uint VNACR1_DIVC_EN_A = 0x80;
		/// <summary>
		/// The A and B variants of this flag are far apart (0x100 and 0x2000), so no shift turns
		/// one side's mask into the other's.
		/// </summary>
		public const uint VNACR1_OUTGT1pt5G_A = 0x100;
		/// <summary>
		/// VNA_ON and RCV_ON sit next to each other, at 0x200 and 0x400.
		/// </summary>
		public const uint VNACR1_VNA_ON = 0x200;
		public const uint VNACR1_RCV_ON = 0x400;
		/// <summary>
		/// There are two PLL DAC sample-hold flags, 0x800 here and 0x20000000 as PLLDAC_SH_RFB.
		/// Setting one does not set the other.
		/// </summary>
		public const uint VNACR1_PLLDAC_SH = 0x800;
		public const uint VNACR1_DBLR_EN_B = 0x1000;
		public const uint VNACR1_OUTGT1pt5G_B = 0x2000;
		public const uint VNACR1_HIPWR_EN_B = 0x4000;
		public const uint VNACR1_MEDPWR_EN_B = 0x8000;
		/// <summary>
		/// The B-side divider flags (0x10000 to 0x200000) are packed into one run, while their
		/// A-side partners are spread across the low bits.
		/// </summary>
		public const uint VNACR1_DIVA_EN_B = 0x10000;
		public const uint VNACR1_DIVA_SW1_B = 0x20000;
		public const uint VNACR1_DIVB_EN_B = 0x40000;
		public const uint VNACR1_DIVB_SW1_B = 0x80000;
		public const uint VNACR1_DIV1_DIS_B = 0x100000;
		public const uint VNACR1_DIVC_EN_B = 0x200000;
		public const uint VNACR1_HIPWR_EN_A = 0x400000;
		public const uint VNACR1_DBLR_EN_A = 0x800000;
		public const uint VNACR1_MEDPWR_EN_A = 0x1000000;
		/// <summary>
		/// The per-source on flags are BSRC_ON at 0x2000000 and ASRC_ON at 0x4000000, separate from
		/// VNA_ON and RCV_ON.
		/// </summary>
		public const uint VNACR1_BSRC_ON = 0x2000000;
		public const uint VNACR1_ASRC_ON = 0x4000000;
		public const uint VNACR1_REFPLL_LE = 0x8000000;
		/// <summary>
		/// REF_TUNE_SEL1 is in register 1, while its partner REF_TUNE_SEL0 is bit 0x1 of register
		/// 3. A two-bit reference tune selection needs writes to both registers.
		/// </summary>
		public const uint VNACR1_REF_TUNE_SEL1 = 0x10000000;
		public const uint VNACR1_PLLDAC_SH_RFB = 0x20000000;

		/// <summary>
		/// VNA control register #2 detail.
		/// </summary>
		public const uint VNACR2_A1A2_B_10DB_L = 0x1;		//AS4643A
		/// <summary>
		/// The A1A2 pairs of 10 dB and 20 dB flags are two separate bits, so both can be set
		/// together. This pattern repeats for B1A1 and B2A2 on both sides.
		/// </summary>
		public const uint VNACR2_A1A2_B_20DB_L = 0x2;
		/// <summary>
		/// FORWARD_SEL is in register 2, but REVERSE_SEL is 0x40000 in register 3. Setting the
		/// sweep direction touches two registers.
		/// </summary>
		public const uint VNACR2_FORWARD_SEL = 0x4;
		public const uint VNACR2_B2_30DB_SEL = 0x8;
		/// <summary>
		/// HOLD is a single bit in register 2, set or cleared on its own.
		/// </summary>
		public const uint VNACR2_HOLD = 0x10;
		public const uint VNACR2_B1_SEL_B = 0x20;
		public const uint VNACR2_B2_SEL_B = 0x40;
		/// <summary>
		/// Register 2 leaves 0x80 and 0x100 unassigned between B2_SEL_B and this flag.
		/// </summary>
		public const uint VNACR2_B1A1_B_10DB_L = 0x200;		//AS4643A
		public const uint VNACR2_B1A1_B_20DB_L = 0x400;
		public const uint VNACR2_B2A2_B_10DB_L = 0x800;
		public const uint VNACR2_B2A2_B_20DB_L = 0x1000;
		/// <summary>
		/// The three path enables sit next to each other at 0x2000, 0x4000 and 0x8000.
		/// </summary>
		public const uint VNACR2_A1A2_ENABLE = 0x2000;
		public const uint VNACR2_B1A1_ENABLE = 0x4000;
		public const uint VNACR2_B2A2_ENABLE = 0x8000;
		/// <summary>
		/// The 30 dB selects are split by register: B1 and B2 are in register 2, A1 and A2 are in
		/// register 3.
		/// </summary>
		public const uint VNACR2_B1_30DB_SEL = 0x10000;
		/// <summary>
		/// The B1/B2 select flags come in A and B forms: B forms at 0x20 and 0x40, A forms at
		/// 0x20000 and 0x40000.
		/// </summary>
		public const uint VNACR2_B1_SEL_A = 0x20000;
		public const uint VNACR2_B2_SEL_A = 0x40000;
		/// <summary>
		/// Register 2 leaves 0x80000 and 0x100000 unassigned before the A-side attenuator flags
		/// begin here. The highest bit used is 0x4000000.
		/// </summary>
		public const uint VNACR2_A1A2_A_10DB_L = 0x200000;
		public const uint VNACR2_A1A2_A_20DB_L = 0x400000;
		public const uint VNACR2_B1A1_A_10DB_L = 0x800000;
		public const uint VNACR2_B1A1_A_20DB_L = 0x1000000;
		public const uint VNACR2_B2A2_A_10DB_L = 0x2000000;
		public const uint VNACR2_B2A2_A_20DB_L = 0x4000000;

		/// <summary>
		/// VNA control register #3 detail.
		/// </summary>
		public const uint VNACR3_REF_TUNE_SEL0 = 0x1;
		/// <summary>
		/// Each VNACR3 value is a single bit. 0x40 is unassigned, between A1_30DB_SEL and A1_SELB.
		/// </summary>
		public const uint VNACR3_LFEN = 0x2;
		/// <summary>
		/// The LF flags (LFEN, LFHP, LFMP, LFPWR) occupy 0x2 to 0x10 and can be set independently.
		/// </summary>
		public const uint VNACR3_LFHP = 0x4;
		public const uint VNACR3_LFMP = 0x8;
		public const uint VNACR3_LFPWR = 0x10;
		public const uint VNACR3_A1_30DB_SEL = 0x20;
		/// <summary>
		/// This is the only A-select bit in register 3. Bit 0x40 just below it is unused.
		/// </summary>
		public const uint VNACR3_A1_SELB = 0x80;
		public const uint VNACR3_A2_30DB_SEL = 0x100;
		public const uint VNACR3_L_FILTB_BYP = 0x200;
		/// <summary>
		/// The LF 15 dB flags run from 0x400 to 0x4000. FWD and REV both use an _L suffix, while
		/// the others use _SEL.
		/// </summary>
		public const uint VNACR3_LF_B1_15DB_SEL = 0x400;
		public const uint VNACR3_LF_B2_15DB_SEL = 0x800;
		public const uint VNACR3_LF_FWD_15DB_L = 0x1000;
		public const uint VNACR3_LF_REV_15DB_L = 0x2000;
		public const uint VNACR3_LF_A12_15DB_SEL = 0x4000;
		/// <summary>
		/// GT750MHZ is a single bit, separate from the 1.5 GHz and 4 GHz range flags in register 1.
		/// </summary>
		public const uint VNACR3_GT750MHZ = 0x8000;
		public const uint VNACR3_EN_10_7 = 0x10000;
		public const uint VNACR3_PA_ON = 0x20000;
		/// <summary>
		/// REVERSE_SEL (0x40000) is the highest bit used in register 3.
		/// </summary>
		public const uint VNACR3_REVERSE_SEL = 0x40000;

		/// <summary>
		/// max channels that may be created
		/// </summary>
		public const int MaxChannelsCreated = 16; 
		/// <summary>
		/// max channels that may be used
		/// </summary>
		public const int MaxChannels = 16;

		/// <summary>
		/// maximum points supported by Vesuvius in milli second cartridge.
		/// </summary>
		public const int MaxNumPointVesuvius = 3201;

		/// <summary>
		/// maximum points supported by Krakatoa in cartridge SetUp.
		/// </summary>
		public const int MaxNumPointKrakatoa = 20001;

		/// <summary>
		/// maximum points supported by KittyHawk
		/// </summary>
		public const int MaxNumPointKittyHawk = 16001;

		/// <summary>
		/// maximum points supported by ONPort
		/// </summary>
		public const int MaxNumPointONEPort = 20001;

		/// <summary>
		/// maximum points supported by VectorStar.
		/// </summary>
		public const int MaxNumPointVectorStar = 25000;
		
		/// <summary>
		/// type of instrument
		/// </summary>
		public const MTEnum.InstrumentType InstrumentType = MTEnum.InstrumentType.VECTOR_STAR;

		/// <summary>
		/// max averaging factor allowed
		/// </summary>
		public const int MaxAvgFactor = 4096;	
	
		/// <summary>
		/// USBProduct 
		/// </summary>
		public const string USBProduct = "FFD0";
		/// <summary>
		/// MMBB USBVendor 
		/// </summary>
		public const string USBVendor = "0B5B";
		
		/////
		// Up to 4 external sources may exist.
		// Here are their GPIB addresses
		/// <summary>
		/// default external source 1 GPIB address
		/// </summary>
		public const int DfltExtSrc1Address = 4;
		/// <summary>
		/// default external source 2 GPIB address
		/// </summary>
		public const int DfltExtSrc2Address = 5;
		/// <summary>
		/// default external source 3 GPIB address
		/// </summary>
		public const int DfltExtSrc3Address = 2;
		/// <summary>
		/// default external source 4 GPIB address
		/// </summary>
		public const int DfltExtSrc4Address = 3;



		///////////////////////////////////////////////////
		//	Util

		/// <summary>
		/// success code
		/// </summary>
		public const bool SUCCESS =  true; // Success message
		/// <summary>
		/// fail code
		/// </summary>
		public const bool FAIL =  false; // Failure message
		/// <summary>
		/// list terminator
		/// </summary>
		public const short TERMINATOR = (short)-1; // List terminator
		/// <summary>
		/// power value terminator
		/// </summary>
		public const float PWRTERMINATOR = (float)9999.0;
		/// <summary>
		/// index terminator
		/// </summary>
		public const short INDEXTERMINATOR = (short)-1;


		/////
		// We use US lightspeed.
		/// <summary>
		/// speed of light
		/// </summary>
		public const double LightSpeed = 299792458.0; // Lightspeed in a vacumm


		
		///////////////////////////////////////////////////
		//	Number of points

		/// <summary>
		/// Max number of points supported 
		/// </summary>
		public const int MaxNumPointMFGC = 401; // must calculate on the fly


		//////
		// Minimum number of CW points.
		/// <summary>
		/// minimum allowed CW points
		/// </summary>
		public const int MinCwPoint = 1; // Just one point

		//////
		// Minimum number of points.
		/// <summary>
		/// minimum number of points allowed
		/// </summary>
		public const int MinNumPoint = 2; // Note this is also MinSegNumPoint



		//////
		// Default number of segmented points.
		/// <summary>
		/// default number of segmented points
		/// </summary>
		public const int DfltSegNumPoint = 2; 


		///////////////////////////////////////////////////
		// Power
		/// <summary>
		/// default source power for 70 GHz
		/// </summary>
		public const float DfltSrcPowerFor70GHz = -5.0F; // used when switching from non-70G to 70G system 


		///////
		// Minimum/Maximum Possible Source Power.
		// MaxSrcLvlVNA might be 14.4dBm; if OPT_ATTEN
		/// <summary>
		/// min source power for Krakatoa instrument
		/// </summary>
		public const float MinSrcPowerKrakatoa = -30.0F; 
		/// <summary>
		/// max source power for Krakatoa instrument
		/// </summary>
		public const float MaxSrcPowerKrakatoa = 30.0F; 

		/// <summary>
		/// min source power for Vesuvius instrument
		/// </summary>
		public const float MinSrcPowerVesuvius = -30.0F; 
		/// <summary>
		/// max source power for Vesuvius instrument
		/// </summary>
		public const float MaxSrcPowerVesuvius = 5.0F; 

		/// <summary>
		/// min source power for KittyHawk instrument
		/// </summary>
		public const float MinSrcPowerKittyHawk = -30.0F; 
		/// <summary>
		/// max source power for KittyHawk instrument
		/// </summary>
		public const float MaxSrcPowerKittyHawk = 30.0F; 

		/// <summary>
		/// min source power for ONEPort instrument
		/// </summary>
		public const float MinSrcPowerONEPort = -30.0F;
		/// <summary>
		/// max source power for ONEPort instrument
		/// </summary>
		public const float MaxSrcPowerONEPort = 30.0F; 
		
		/// <summary>
		/// min source power for VectorStar instrument
		/// </summary>
		public const float MinSrcPowerVectorStar = -30.0F; 
		/// <summary>
		/// max source power for VectorStar instrument
		/// </summary>
		public const float MaxSrcPowerVectorStar = 30.0F; 
		
		
		///////
		// Maximum External Source Power.
		// External source for VNA measurement.
		/// <summary>
		/// max external source power allowed
		/// </summary>
		public const float MaxExtSrcPower = 20.0F;	// dBm
		/// <summary>
		/// min external source power allowed
		/// </summary>
		public const float MinExtSrcPower = -110.0F; // dBm

		
		//////
		// Minimum Power Step Allowed.
		/// <summary>
		/// min power step allowed
		/// </summary>
		public const float MinPowerStep = 1.0F;

		
		//////
		// Default Source Power.
		/// <summary>
		/// default source power
		/// </summary>
		public const float DfltSrcPower = 0.0F;

		//////
		// Default Attenuation.
		/// <summary>
		/// default attenuation value
		/// </summary>
		public const float DfltAtten = 0.0F; 

		/// <summary>
		/// max attenuation value
		/// </summary>
		public const float MaxAtten = 50.0F;
		/// <summary>
		/// min attenuation value
		/// </summary>
		public const float MinAtten = 0.0F;


		///////////////////////////////////////////////////
		// Numerical Constants
		/// <summary>
		/// max num external source allowed
		/// </summary>
		public const short MaxExtSrcs = 4;		// Shell external source
		// Internal sources offer breakdown by configuration & port
		/// <summary>
		/// max internal num sources allowed
		/// </summary>
		public const short MaxIntSrcs = 2;
		/// <summary>
		/// max 2 port internal sources
		/// </summary>
		public const short MaxIntSrcs2p = 2;
		/// <summary>
		///  max 4 port internal sources
		/// </summary>
		public const short MaxIntSrcs4p = 4;
		

		// Min/Max Power Offset Values.
		/// <summary>
		/// min power offset value
		/// </summary>
		public const float MinPowerOffset = -100.0F;
		/// <summary>
		/// max power offset value
		/// </summary>
		public const float MaxPowerOffset = 100.0F;
		

		// Min Power Step Size.
		/// <summary>
		/// min power step size
		/// </summary>
		public const float MinPowerStepSize = 0.01F;

		/// <summary>
		/// min power span
		/// </summary>
		public const float MinPowerSpan = 0.02F;

		// Lowest Default Source Power.
		/// <summary>
		/// min default src power
		/// </summary>
		public const float MinDfltSrcPower = -20.0F;

		/// <summary>
		/// Lowest Default Source Power for Krakatoa.
		/// </summary>
		public const float MinDfltSrcPowerKrakatoa = -30.0F;
		// Maximum Default Source Power for Krakatoa.
		/// <summary>
		/// max default src power
		/// </summary>
		public const float MaxDfltSrcPowerKrakatoa = 10.0F;
		
		///////
		// Min/Max GPIB address values.
		/// <summary>
		/// min gpib address
		/// </summary>
		public const short MinGpibAddress = 0;
		/// <summary>
		/// max gpib address
		/// </summary>
		public const short MaxGpibAddress = 30;
		/// <summary>
		/// min external source gpib address
		/// </summary>
		public const short MinExtSrcGpibAddress = 1;
		/// <summary>
		/// max external source gpib address
		/// </summary>
		public const short MaxExtSrcGpibAddress = 30;
		
		///////
		// List of native IFBWs.
		/// <summary>
		/// min ifbw allowed
		/// </summary>
		public const float IFBW_P1HZ = 0.1F;
		/// <summary>
		/// 0.3Hz ifbw
		/// </summary>
		public const float IFBW_P3HZ = 0.3F;
		/// <summary>
		/// 0.5Hz ifbw
		/// </summary>
		public const float IFBW_P5HZ = 0.5F;
		/// <summary>
		/// 0.7Hz ifbw
		/// </summary>
		public const float IFBW_P7HZ = 0.7F;
		/// <summary>
		/// 1Hz ifbw
		/// </summary>
		public const int IFBW_1HZ    =     1;
		/// <summary>
		/// 2Hz ifbw
		/// </summary>
		public const int IFBW_2HZ    =     2;
		/// <summary>
		/// 3Hz ifbw
		/// </summary>
		public const int IFBW_3HZ    =     3;
		/// <summary>
		/// 5Hz ifbw
		/// </summary>
		public const int IFBW_5HZ    =     5;
		/// <summary>
		/// 7Hz ifbw
		/// </summary>
		public const int IFBW_7HZ    =     7;
		/// <summary>
		/// 10Hz ifbw
		/// </summary>
		public const int IFBW_10HZ   =    10;
		/// <summary>
		/// 20Hz ifbw
		/// </summary>
		public const int IFBW_20HZ   =    20;
		/// <summary>
		/// 30Hz ifbw
		/// </summary>
		public const int IFBW_30HZ   =    30;
		/// <summary>
		/// 50Hz ifbw
		/// </summary>
		public const int IFBW_50HZ   =    50;
		/// <summary>
		/// 70Hz ifbw
		/// </summary>
		public const int IFBW_70HZ   =    70;
		/// <summary>
		/// 100Hz ifbw
		/// </summary>
		public const int IFBW_100HZ  =   100;
		/// <summary>
		/// 200Hz ifbw
		/// </summary>
		public const int IFBW_200HZ  =   200;
		/// <summary>
		/// 300Hz ifbw
		/// </summary>
		public const int IFBW_300HZ  =   300;
		/// <summary>
		/// 500Hz ifbw
		/// </summary>
		public const int IFBW_500HZ  =   500;
		/// <summary>
		/// 700Hz ifbw
		/// </summary>
		public const int IFBW_700HZ  =   700;
		/// <summary>
		/// 1KHz ifbw
		/// </summary>
		public const int IFBW_1KHZ   =  1000;
		/// <summary>
		/// 2KHz ifbw
		/// </summary>
		public const int IFBW_2KHZ   =  2000;
		/// <summary>
		/// 3KHz ifbw
		/// </summary>
		public const int IFBW_3KHZ   =  3000;
		/// <summary>
		/// 5KHz ifbw
		/// </summary>
		public const int IFBW_5KHZ   =  5000;
		/// <summary>
		/// 7HKz ifbw
		/// </summary>
		public const int IFBW_7KHZ   =  7000;
		/// <summary>
		/// 10KHz ifbw
		/// </summary>
		public const int IFBW_10KHZ  = 10000;
		/// <summary>
		/// 20KHz ifbw
		/// </summary>
		public const int IFBW_20KHZ  = 20000;
		/// <summary>
		/// 30KHz ifbw
		/// </summary>
		public const int IFBW_30KHZ  = 30000;
		/// <summary>
		/// 50KHz ifbw
		/// </summary>
		public const int IFBW_50KHZ  = 50000;
		/// <summary>
		/// 70KHz ifbw
		/// </summary>
		public const int IFBW_70KHZ  = 70000;
		/// <summary>
		/// 100KHz ifbw
		/// </summary>
		public const int IFBW_100KHZ = 100000;
		/// <summary>
		/// 200KHz ifbw
		/// </summary>
		public const int IFBW_200KHZ = 200000;
		/// <summary>
		/// 300KHz ifbw
		/// </summary>
		public const int IFBW_300KHZ = 300000;
		/// <summary>
		/// 500KHz ifbw
		/// </summary>
		public const int IFBW_500KHZ = 500000;
		/// <summary>
		/// 700KHz ifbw
		/// </summary>
		public const int IFBW_700KHZ = 700000;
		/// <summary>
		/// 1MHz ifbw
		/// </summary>
		public const int IFBW_1MHZ   = 1000000;


		// IFBW cannot be lower than this value.
		//It should be (int) Krakatoa.Vesuvius.ScriptFixture.BwMin
		/// <summary>
		/// min ifbw value for Krakatoa instrument
		/// </summary>
		public const int IFBW_MinValKrakatoa = 10; 

		// IFBW cannot be greater than this value.
		/// <summary>
		/// max ifbw value for Krakatoa instrument
		/// </summary>
		public const int IFBW_MaxValKrakatoa = 500000;

		
		// IFBW cannot be lower than this value.
		//It should be (int) Vesuvius.Vesuvius.ScriptFixture.BwMin
		/// <summary>
		/// min ifbw value for Vesuvius instrument
		/// </summary>
		public const int IFBW_MinValVesuvius = 10; 

		// IFBW cannot be greater than this value.
		/// <summary>
		/// max ifbw value for Vesuvius instrument
		/// </summary>
		public const int IFBW_MaxValVesuvius = 30000;


		// IFBW cannot be lower than this value.
		//It should be (int) Vesuvius.Vesuvius.ScriptFixture.BwMin
		/// <summary>
		/// min ifbw value for KittyHawk instrument
		/// </summary>
		public const int IFBW_MinValKittyHawk = 10; 

		// IFBW cannot be greater than this value.
		/// <summary>
		/// max ifbw value for KittyHawk instrument
		/// </summary>
		public const int IFBW_MaxValKittyHawk = 300000;

		// IFBW cannot be lower than this value.
		//It should be (int) Vesuvius.Vesuvius.ScriptFixture.BwMin
		/// <summary>
		/// min ifbw value for ONEPort instrument
		/// </summary>
		public const int IFBW_MinValONEPort = 10; 

		// IFBW cannot be greater than this value.
		/// <summary>
		/// max ifbw value for ONEPort instrument
		/// </summary>
		public const int IFBW_MaxValONEPort = 100000;

		// IFBW cannot be lower than this value.
		//It should be (int) Vesuvius.Vesuvius.ScriptFixture.BwMin
		/// <summary>
		/// min ifbw value for VectorStar instrument
		/// </summary>
		public const int IFBW_MinValVectorStar = 1; 

		// IFBW cannot be greater than this value.
		/// <summary>
		/// max ifbw value for VectorStar instrument
		/// </summary>
		public const int IFBW_MaxValVectorStar = 1000000;

		///////////////////////////////////////////////////
		//	Scrolling

		/// <summary>
		/// no. of points to collect divisor
		/// </summary>
		public const short PtsToCollectDivisor = 10;

		/// <summary>
		/// no. of points to collect until data is processed
		/// </summary>
		public const short PtsToCollectUntilProcessing = 15;
		
		/// <summary>
		/// max num points to collect
		/// </summary>
		public const short MaxNumPtsToCollect = 100;


		///////////////////////////////////////////////////
		//	Measurement

		// No measurement type
		/// <summary>
		/// no meas type
		/// </summary>
		public const ushort NoMeas = 0x0000;
		
		// Vector Voltemeter measurement types
		/// <summary>
		/// A1B1B2 meas type
		/// </summary>
		public const ushort MeasA1B1B2 = 0x0031;		// 00110001
		/// <summary>
		/// A2B1B2 meas type
		/// </summary>
		public const ushort MeasA2B1B2 = 0x0032;		// 00110010
		/// <summary>
		/// A1A2B1B2 meas type
		/// </summary>
		public const ushort MeasA1A2B1B2 = 0x0033;	// 00110011
			
		// Receiver Measurement types
		// Raw data routines AxBx determine those values for us.
		/// <summary>
		/// A1B1 meas
		/// </summary>
		public const ushort MeasA1B1 = 0x0011;	//   010001
		/// <summary>
		/// A1A2
		/// </summary>
		public const ushort MeasA1A2 = 0x0003;	//   000011
		/// <summary>
		/// A1B2
		/// </summary>
		public const ushort MeasA1B2 = 0x0021;	//   100001
		/// <summary>
		/// B1B2
		/// </summary>
		public const ushort MeasB1B2 = 0x0030;	//   110000
		/// <summary>
		/// A2B1
		/// </summary>
		public const ushort MeasA2B1 = 0x0012;	//   010010
		/// <summary>
		/// A2B2
		/// </summary>
		public const ushort MeasA2B2 = 0x0022;	//   100010
		/// <summary>
		/// A1A2B1
		/// </summary>
		public const ushort MeasA1A2B1 = 0x0013;	//   010011
		/// <summary>
		/// A1A2B2
		/// </summary>
		public const ushort MeasA1A2B2 = 0x0023;	//   100011
		/// <summary>
		/// A1B3
		/// </summary>
		public const ushort MeasA1B3 = 0x0041;	// 01000001
		/// <summary>
		/// A1B4
		/// </summary>
		public const ushort MeasA1B4 = 0x0081;	// 10000001
		/// <summary>
		/// A2B3
		/// </summary>
		public const ushort MeasA2B3 = 0x0042;	// 01000010
		/// <summary>
		/// A2B4
		/// </summary>
		public const ushort MeasA2B4 = 0x0082;	// 10000010
		/// <summary>
		/// A3B1
		/// </summary>
		public const ushort MeasA3B1 = 0x0014;	//   010100
		/// <summary>
		/// A3B2
		/// </summary>
		public const ushort MeasA3B2 = 0x0024;	//   100100
		/// <summary>
		/// A3B3
		/// </summary>
		public const ushort MeasA3B3 = 0x0044;	// 01000100
		/// <summary>
		/// A3B4
		/// </summary>
		public const ushort MeasA3B4 = 0x0084;	// 10000100
		/// <summary>
		/// A4B1
		/// </summary>
		public const ushort MeasA4B1 = 0x0018;	//   011000
		/// <summary>
		/// A4B2
		/// </summary>
		public const ushort MeasA4B2 = 0x0028;	//   101000
		/// <summary>
		/// A4B3
		/// </summary>
		public const ushort MeasA4B3 = 0x0048;	// 01001000
		/// <summary>
		/// A4B4
		/// </summary>
		public const ushort MeasA4B4 = 0x0088;	// 10001000
		// incorporating the external sources
		/// <summary>
		/// A1A3
		/// </summary>
		public const ushort MeasA1A3 = 0x0005;	//   000101
		/// <summary>
		/// A1A4
		/// </summary>
		public const ushort MeasA1A4 = 0x0009;	//   001001
		/// <summary>
		/// A2A3
		/// </summary>
		public const ushort MeasA2A3 = 0x0006;	//   000110
		/// <summary>
		/// A2A4
		/// </summary>
		public const ushort MeasA2A4 = 0x000A;	//   001010
		/// <summary>
		/// A3A4
		/// </summary>
		public const ushort MeasA3A4 = 0x000C;	//   001100
		/// <summary>
		/// B1B3
		/// </summary>
		public const ushort MeasB1B3 = 0x0050;	// 01010000
		/// <summary>
		/// B1B4
		/// </summary>
		public const ushort MeasB1B4 = 0x0090;	// 10010000
		/// <summary>
		/// B2B3
		/// </summary>
		public const ushort MeasB2B3 = 0x0060;	// 01100000
		/// <summary>
		/// B2B4
		/// </summary>
		public const ushort MeasB2B4 = 0x00A0;	// 10100000
		/// <summary>
		/// B3B4
		/// </summary>
		public const ushort MeasB3B4 = 0x00C0;	// 11000000


		// Vector Voltmeter measurement types
		/// <summary>
		/// A1B1B2 meas
		/// </summary>
		public const ushort MeasA1B1B2_mp70 = 0x0031; // 00110001
		/// <summary>
		/// A2B1B2 meas
		/// </summary>
		public const ushort MeasA2B1B2_mp70 = 0x0032; // 00110010
		/// <summary>
		/// A3B1B2 meas
		/// </summary>
		public const ushort MeasA3B1B2_mp70 = 0x0034; // 00110100
		/// <summary>
		/// A4B1B2 meas
		/// </summary>
		public const ushort MeasA4B1B2_mp70 = 0x0038; // 00111000
		
		/// <summary>
		/// A1B1B3 meas
		/// </summary>
		public const ushort MeasA1B1B3_mp70 = 0x0051; // 01010001
		/// <summary>
		/// A2B1B3 meas
		/// </summary>
		public const ushort MeasA2B1B3_mp70 = 0x0052; // 01010010
		/// <summary>
		/// A3B1B3 meas
		/// </summary>
		public const ushort MeasA3B1B3_mp70 = 0x0054; // 01010100
		/// <summary>
		/// A4B1B3 meas
		/// </summary>
		public const ushort MeasA4B1B3_mp70 = 0x0058; // 01011000

		/// <summary>
		/// A1B1B4 meas
		/// </summary>
		public const ushort MeasA1B1B4_mp70 = 0x0091; // 10010001
		/// <summary>
		/// A2B1B4 meas
		/// </summary>
		public const ushort MeasA2B1B4_mp70 = 0x0092; // 10010010
		/// <summary>
		/// A3B1B4 meas
		/// </summary>
		public const ushort MeasA3B1B4_mp70 = 0x0094; // 10010100
		/// <summary>
		/// A4B1B4 meas
		/// </summary>
		public const ushort MeasA4B1B4_mp70 = 0x0098; // 10011000
		
		/// <summary>
		/// A1B2B3 meas
		/// </summary>
		public const ushort MeasA1B2B3_mp70 = 0x0061; // 01100001
		/// <summary>
		/// A2B2B3 meas
		/// </summary>
		public const ushort MeasA2B2B3_mp70 = 0x0062; // 01100010
		/// <summary>
		/// A3B2B3 meas
		/// </summary>
		public const ushort MeasA3B2B3_mp70 = 0x0064; // 01100100
		/// <summary>
		/// A4B2B3 meas
		/// </summary>
		public const ushort MeasA4B2B3_mp70 = 0x0068; // 01101000
		
		/// <summary>
		/// A1B2B4 meas
		/// </summary>
		public const ushort MeasA1B2B4_mp70 = 0x00A1; // 10100001
		/// <summary>
		/// A2B2B4 meas
		/// </summary>
		public const ushort MeasA2B2B4_mp70 = 0x00A2; // 10100010
		/// <summary>
		/// A3B2B4 meas
		/// </summary>
		public const ushort MeasA3B2B4_mp70 = 0x00A4; // 10100100
		/// <summary>
		/// A4B2B4 meas
		/// </summary>
		public const ushort MeasA4B2B4_mp70 = 0x00A8; // 10101000

		/// <summary>
		/// A1B3B4 meas
		/// </summary>
		public const ushort MeasA1B3B4_mp70 = 0x00C1; // 11000001
		/// <summary>
		/// A2B3B4 meas
		/// </summary>
		public const ushort MeasA2B3B4_mp70 = 0x00C2; // 11000010
		/// <summary>
		/// A3B3B4 meas
		/// </summary>
		public const ushort MeasA3B3B4_mp70 = 0x00C4; // 11000100
		/// <summary>
		/// A4B3B4 meas
		/// </summary>
		public const ushort MeasA4B3B4_mp70 = 0x00C8; // 11001000
		
		// Same as above with External sources
		/// <summary>
		/// A1A3B1B2 meas
		/// </summary>
		public const ushort MeasA1A3B1B2_mp70 = 0x0035; // 00110101
		/// <summary>
		/// A1A4B1B2 meas
		/// </summary>
		public const ushort MeasA1A4B1B2_mp70 = 0x0039; // 00111001
		/// <summary>
		/// A2A3B1B2 meas
		/// </summary>
		public const ushort MeasA2A3B1B2_mp70 = 0x0036; // 00110110
		/// <summary>
		/// A2A4B1B2 meas
		/// </summary>
		public const ushort MeasA2A4B1B2_mp70 = 0x003A; // 00111010

		/// <summary>
		/// A1A3B1B3 meas
		/// </summary>
		public const ushort MeasA1A3B1B3_mp70 = 0x0055; // 01010101
		/// <summary>
		/// A1A4B1B3 meas
		/// </summary>
		public const ushort MeasA1A4B1B3_mp70 = 0x0059; // 01011001
		/// <summary>
		/// A2A3B1B3 meas
		/// </summary>
		public const ushort MeasA2A3B1B3_mp70 = 0x0056; // 01010110
		/// <summary>
		/// A2A4B1B3 meas
		/// </summary>
		public const ushort MeasA2A4B1B3_mp70 = 0x005A; // 01011010

		/// <summary>
		/// A1A3B1B4 meas
		/// </summary>
		public const ushort MeasA1A3B1B4_mp70 = 0x0095; // 10010101
		/// <summary>
		/// A1A4B1B4 meas
		/// </summary>
		public const ushort MeasA1A4B1B4_mp70 = 0x0099; // 10011001
		/// <summary>
		/// A2A3B1B4 meas
		/// </summary>
		public const ushort MeasA2A3B1B4_mp70 = 0x0096; // 10010110
		/// <summary>
		/// A2A4B1B4 meas
		/// </summary>
		public const ushort MeasA2A4B1B4_mp70 = 0x009A; // 10011010
		
		/// <summary>
		/// A1A3B2B3 meas
		/// </summary>
		public const ushort MeasA1A3B2B3_mp70 = 0x0065; // 01100101
		/// <summary>
		/// A1A4B2B3 meas
		/// </summary>
		public const ushort MeasA1A4B2B3_mp70 = 0x0069; // 01101001
		/// <summary>
		/// A2A3B2B3 meas
		/// </summary>
		public const ushort MeasA2A3B2B3_mp70 = 0x0066; // 01100110
		/// <summary>
		/// A2A4B2B3 meas
		/// </summary>
		public const ushort MeasA2A4B2B3_mp70 = 0x006A; // 01101010

		/// <summary>
		/// A1A3B2B4 meas
		/// </summary>
		public const ushort MeasA1A3B2B4_mp70 = 0x00A5; // 10100101
		/// <summary>
		/// A1A4B2B4 meas
		/// </summary>
		public const ushort MeasA1A4B2B4_mp70 = 0x00A9; // 10101001
		/// <summary>
		/// A2A3B2B4 meas
		/// </summary>
		public const ushort MeasA2A3B2B4_mp70 = 0x00A6; // 10100110
		/// <summary>
		/// A2A4B2B4 meas
		/// </summary>
		public const ushort MeasA2A4B2B4_mp70 = 0x00AA; // 10101010

		/// <summary>
		/// A1A3B3B4 meas
		/// </summary>
		public const ushort MeasA1A3B3B4_mp70 = 0x00C5; // 11000101
		/// <summary>
		/// A1A4B3B4 meas
		/// </summary>
		public const ushort MeasA1A4B3B4_mp70 = 0x00C9; // 11001001
		/// <summary>
		/// A2A3B3B4 meas
		/// </summary>
		public const ushort MeasA2A3B3B4_mp70 = 0x00C6; // 11000110
		/// <summary>
		/// A2A4B3B4 meas
		/// </summary>
		public const ushort MeasA2A4B3B4_mp70 = 0x00CA; // 11001010
		
		/// <summary>
		/// A1A2 meas
		/// </summary>
		public const ushort MeasA1A2_mp70 = 0x0003;	// 00000011
		/// <summary>
		/// A3A4 meas
		/// </summary>
		public const ushort MeasA3A4_mp70 = 0x000C;	// 00001100


		
//For S-parameters
		/// <summary>
		/// 0x0011
		/// </summary>
		public const ushort MeasS11 = 0x0011;	//00000001 00000001 000B B 10001	// 100=meas, 1000=s-parameter //01 
		/// <summary>
		/// 0x0022
		/// </summary>
		public const ushort MeasS22 = 0x0022;	//00000001 00000010 000B B 10010	//02
		/// <summary>
		/// 0x0021
		/// </summary>
		public const ushort MeasS21 = 0x0021;	//00000001 00000010 000B B 10001	//01  
		/// <summary>
		/// 0x0012
		/// </summary>
		public const ushort MeasS12 = 0x0012;	//00000001 00000001 000B B 10010	//02	// B before A + 1 sign indicator	
		
		// External Sources
		/// <summary>
		/// 0x0014
		/// </summary>
		public const ushort MeasS13 = 0x0014;	//00000001 00000100 000B B 10100	//0x04
		/// <summary>
		/// 0x0018
		/// </summary>
		public const ushort MeasS14 = 0x0018;	//00000001 00001000 000B B 11000	//0x08
		/// <summary>
		/// 0x0024
		/// </summary>
		public const ushort MeasS23 = 0x0024;	//00000001 00000100 000B B 10100	//0x04
		/// <summary>
		/// 0x0028
		/// </summary>
		public const ushort MeasS24 = 0x0028;	//00000001 00001000 000B B 11000	//0x08
		 //0 00000001 00000000 000X 1 10000 - #(0x10(2))

		// Sparameters are given by analog ports S1,S2 and S3,S4 on DRVB4
		/// <summary>
		/// 0x101 = A1
		/// </summary>
		public const ushort MeasS31 = 0x0041; //000000000 01000001 000B B 11000		//101 = A1
		/// <summary>
		/// 0x102 = A2
		/// </summary>
		public const ushort MeasS32 = 0x0042; //000000000 01000010 000B B 11000		//102 = A2
		/// <summary>
		/// 0x103 = A3
		/// </summary>
		public const ushort MeasS33 = 0x0044; //000000000 01000100 000B B 11000		//103 = A3
		/// <summary>
		/// 0x104 = A4
		/// </summary>
		public const ushort MeasS34 = 0x0048; //000000000 01001000 000B B 11000		//104 = A4

		// Eventhough Port3(DRVB3) is a Reference in FOUR PORT calibration.
		//We unleash it to function as another test port: Update on refCh must necessarily
		//be delegated to DRVB4.
		/// <summary>
		/// 0x181
		/// </summary>
		public const ushort MeasS41 = 0x0081; // 000000000 10000001 000B B 10001		//181 = B1
		/// <summary>
		/// 0x182
		/// </summary>
		public const ushort MeasS42 = 0x0082; // 000000000 10000010 000B B 10001		//182 = B2
		/// <summary>
		/// 0x183
		/// </summary>
		public const ushort MeasS43 = 0x0084; // 000000000 10000100 000B B 10001		//183 = B3
		/// <summary>
		/// 0x184
		/// </summary>
		public const ushort MeasS44 = 0x0088; // 000000000 10001000 000B B 10001		//184 = B4

		//////////////////////////////////////////////////////////////////////////////////
		//InterP measurement Definition							// Protocol indexing
		// 000000 XXX 1 1 1 0001
		/// <summary>
		/// 0x0033
		/// </summary>
		public const ushort MeasAllSparam = 0x0033;	//^0x0003=0x0030
		/// <summary>
		/// 0xFF
		/// </summary>
		public const ushort MeasAllSparamMultiPort = 0xFF;

		// CSC-Complex Synchronous Calibration files
		/// <summary>
		/// 0x0033
		/// </summary>
		public const ushort MeasAllSparamP12 = 0x0033;	//^0x0003=0x0030
		/// <summary>
		/// 0x0055
		/// </summary>
		public const ushort MeasAllSparamP13 = 0x0055;	//^0x0003=0x0050
		/// <summary>
		/// 0x0099
		/// </summary>
		public const ushort MeasAllSparamP14 = 0x0099;	//^0x0003=0x0090;  //^0x0003=0x0090 --> problem when B1, B4 ; turn ON DQ1 & DQ4; fixed on April, 01 2004
		/// <summary>
		/// 0x0066
		/// </summary>
		public const ushort MeasAllSparamP23 = 0x0066;	//^0x0003=0x0060 B 110011
		/// <summary>
		/// 0x00AA
		/// </summary>
		public const ushort MeasAllSparamP24 = 0x00AA;	//^0x0003=0x0060 B 011100
		/// <summary>
		/// 0x00CC
		/// </summary>
		public const ushort MeasAllSparamP34 = 0x00CC;	//^0x0003=0x0080 B 111101

		/// <summary>
		/// 0x0077
		/// </summary>
		public const ushort MeasAllSparamP123 = 0x0077;
		/// <summary>
		/// 0xBB
		/// </summary>
		public const ushort MeasAllSparamP124 = 0xBB;
		/// <summary>
		/// 0xDD
		/// </summary>
		public const ushort MeasAllSparamP134 = 0xDD;
		/// <summary>
		/// 0xEE
		/// </summary>
		public const ushort MeasAllSparamP234 = 0xEE;
	
		///////////////////////////////////////////////////
		//	Range

		/// <summary>
		/// fudge double value
		/// </summary>
		public const double FudgeDouble = 0.0000000000000005;

		/// <summary>
		/// frequency fudge
		/// </summary>
		public const double FudgeFreq = 0.1;		

		/// <summary>
		/// power fudge
		/// </summary>
		public const double FudgePower = 0.00001;	


		// Smoothing bounds - no internal limitation but exceeding MaxSmoothingPercentage is meaningless
		/// <summary>
		/// max smoothing percentage value
		/// </summary>
		public const float MaxSmoothingPercentage = 100.0F; 
			
		/// <summary>
		/// min smoothing percentage value
		/// </summary>
		public const float MinSmoothingPercentage = 0.0F;

		
		// Aperture bounds - no internal limitation but exceeding MaxAperturePercentage is meaningless				
		/// <summary>
		/// max aperture percentage value
		/// </summary>
		public const float MaxAperturePercentage = 20.0F; 
			
		/// <summary>
		/// min aperture percentage value
		/// </summary>
		public const float MinAperturePercentage = 0.0F;

		// Scale bounds
		/// <summary>
		/// max resolution value for MagPhase scale
		/// </summary>
		public const float MaxResolution = 1000000.0F;			// For MagPhase scale
		/// <summary>
		/// max resolution value for Iqr scale
		/// </summary>
		public const float MaxLogResolution = 1000.0F;
		/// <summary>
		/// min resolution value for Iqr scale
		/// </summary>
		public const float MinLogResolution = 0.001F;	// For Real and Imag
		/// <summary>
		/// min resolution value for phase scale
		/// </summary>
		public const float MinPhaseResolution = (float) 0.01;
		/// <summary>
		/// min resolution value for MagPhase scale
		/// </summary>
		public const float MinResolution = (float) 0.00001;		// For MagPhase
		/// <summary>
		/// max resolution value for all the Group Delay, SWR and Phase Variation formats
		/// </summary>
		public const float MaxGrpDelayResolution = 1000000000.0F; //max resolution value for all the Group Delay, SWR and Phase Variation formats
		/// <summary>
		/// min resolution value for all the Group Delay, SWR and Phase Variation formats
		/// </summary>
		public const float MinGrpDelayResolution = (float) 0.0000000000001;//min resolution value for all the Group Delay, SWR and Phase Variation formats

		/// <summary>
		/// max ref line value
		/// </summary>
		public const int MaxRefLine = 30;
		/// <summary>
		/// min ref line value
		/// </summary>
		public const int MinRefLine = 0;

		/// <summary>
		/// max ref value
		/// </summary>
		public const float MaxRefValue = 999.99F;
		/// <summary>
		/// min ref value
		/// </summary>
		public const float MinRefValue = -999.99F;

		/// <summary>
		/// min number of division
		/// </summary>
		public const int MinNumberOfDivision = 4;
		/// <summary>
		/// max number of division
		/// </summary>
		public const int MaxNumberOfDivision = 30;
		/// <summary>
		/// default number of divisions
		/// </summary>
		public const int DfltNumberOfDivision = 10;

		/// <summary>
		/// min ref value for linear polar scale
		/// </summary>
		public const float MinLinPolarRefValue = (float) 0.00000001;
		/// <summary>
		/// min resolution value for linear polar scale
		/// </summary>
		public const float MinLinPolarResolution = (float) 0.000000002;

		/// <summary>
		/// max inductance resolution 
		/// </summary>
		public const float MaxInductanceResolution = 1000000000.0F;
		/// <summary>
		/// min inductance resolution
		/// </summary>
		public const float MinInductanceResolution = (float) 0.000000000000001;

		/// <summary>
		/// max capacitance resolution
		/// </summary>
		public const float MaxCapacitanceResolution = 1000000000.0F;
		/// <summary>
		/// min capacitance resolution
		/// </summary>
		public const float MinCapacitanceResolution = (float) 0.000000000000001;

		/// <summary>
		/// default impedance
		/// </summary>
		public const float DfltImpedance = 50;

		/// <summary>
		/// max resistive value
		/// </summary>
		public const double MaxResistive = 1000000.0;
		/// <summary>
		/// min resistive value
		/// </summary>
		public const double MinResistive = 0.001;
		/// <summary>
		/// max reactive value
		/// </summary>
		public const double MaxReactive = 1000000.0;
		/// <summary>
		/// min reactive value
		/// </summary>
		public const double MinReactive = -1000000.0;

		/// <summary>
		/// default serial string value
		/// </summary>
		public const string DfltSerialString = "XXXXXX";


		///////////////////////////////////////////////////
		//Low Frequency Option Range Constants

		// Maximum low band Start Frequency for the MS46322A & MX36322A Option
		/// <summary>
		/// low freq option start freq fudge value
		/// </summary>
		public const double LowFreqOptionStartFreqFudge = 40000.0;
		/// <summary>
		/// low freq option start freq value
		/// </summary>
		public const double LowFreqOptionStartFreq = 70000.0;
		

		///////////////////////////////////////////////////
		//Min/Max Frequency Boundary Constants


		/// <summary>
		/// MS4642A low freq in Hertz
		/// </summary>
		public const double MS4642ALowFreq = 10000000.0;		//in Hertz
		/// <summary>
		/// MS4642A high freq in Hertz
		/// </summary>
		public const double MS4642AHighFreq = 20000000000.0;	//in Hertz
		/// <summary>
		/// Upper limit with margin: 20.2 GHz is 200 MHz (1%) above MS4642AHighFreq, so a frequency
		/// just past 20 GHz from rounding still passes a check against this value.
		/// </summary>
		public const double MS4642AHighFreqFudge = 20200000000.0; 

		// Lowest Source Power
		/// <summary>
		/// MS4642A Max Src Power
		/// </summary>
		public const float MS4642AMaxSrcPower = 30.0F;
	

		// Highest Source Power - 10 dB hot port attenuator
		/// <summary>
		/// MS4642A min Src power
		/// </summary>
		public const float MS4642AMinSrcPower = -30.0F;
		/// <summary>
		/// MS4642A Dflt Src Power
		/// </summary>
		public const float MS4642ADfltSrcPower = 5.0F;


		// MS4644A Constants
		// Instrument simulator uses the following as an8501Freq is defaultFrequency endFrequency of this instrument.
		/// <summary>
		/// MS4644A low freq
		/// </summary>
		public const double MS4644ALowFreq = 10000000.0;		//in Hertz
		/// <summary>
		/// MS4644A high freq
		/// </summary>
		public const double MS4644AHighFreq = 40000000000.0;	//in Hertz
		/// <summary>
		/// Upper limit with margin: 40.5 GHz is 500 MHz (1.25%) above MS4644AHighFreq, a wider
		/// relative margin than the 20 GHz and 50 GHz models use.
		/// </summary>
		public const double MS4644AHighFreqFudge = 40500000000.0; 

		// Lowest Source Power
		/// <summary>
		/// MS4644A max src power
		/// </summary>
		public const float MS4644AMaxSrcPower = 30.0F;
	

		// Highest Source Power - 10 dB hot port attenuator
		/// <summary>
		/// MS4644A min src power
		/// </summary>
		public const float MS4644AMinSrcPower = -30.0F;
		/// <summary>
		/// MS4644A dflt src power
		/// </summary>
		public const float MS4644ADfltSrcPower = 5.0F;



		// MS4645A Constants
		//The instrument simulator uses the min, max and default as well.
		/// <summary>
		/// MS4645a low freq
		/// </summary>
		public const double MS4645ALowFreq = 10000000.0;		//in Hertz
		/// <summary>
		/// MS4645A high freq
		/// </summary>
		public const double MS4645AHighFreq = 50000000000.0;	//in Hertz
		/// <summary>
		/// Upper limit with margin: 50.5 GHz is 500 MHz (1%) above MS4645AHighFreq.
		/// </summary>
		public const double MS4645AHighFreqFudge = 50500000000.0; 


		// Lowest Source Power
		/// <summary>
		/// MS4645A max src Power
		/// </summary>
		public const float MS4645AMaxSrcPower = 30.0F;
	

		// Highest Source Power - 10 dB hot port attenuator
		/// <summary>
		/// MS4645A min src power
		/// </summary>
		public const float MS4645AMinSrcPower = -30.0F;
		/// <summary>
		/// MS4645A dflt src power
		/// </summary>
		public const float MS4645ADfltSrcPower = -3F;
		/// <summary>
		/// MS4645A dflt src power alt
		/// </summary>
		public const float MS4645ADfltSrcPowerAlt = -10F;



		
		// MS4647A Constants
		// Instrument simulator uses the following as an8501Freq is defaultFrequency endFrequency of this instrument.
		/// <summary>
		/// MS4647A low freq
		/// </summary>
		public const double MS4647ALowFreq = 10000000.0;		//in Hertz
		/// <summary>
		/// MS4647A high freq
		/// </summary>
		public const double MS4647AHighFreq = 70000000000.0;	//in Hertz
		/// <summary>
		/// Unlike the other models' fudge values, this equals MS4647AHighFreq exactly, so a check
		/// against it allows no margin above 70 GHz.
		/// </summary>
		public const double MS4647AHighFreqFudge = 70000000000.0; 


		// Lowest Source Power
		/// <summary>
		/// MS4647A Max Src Power
		/// </summary>
		public const float MS4647AMaxSrcPower = 30.0F;
	

		// Highest Source Power - 10 dB hot port attenuator
		/// <summary>
		/// MS4647A min Src Power
		/// </summary>
		public const float MS4647AMinSrcPower = -30.0F;
		/// <summary>
		/// MS4647A dflt Src Power
		/// </summary>
		public const float MS4647ADfltSrcPower = -3F;
		/// <summary>
		/// MS4647A dflt src power alt
		/// </summary>
		public const float MS4647ADfltSrcPowerAlt = -10F;



		// Vesuvius Constants
		/// <summary>
		/// Vesuvius low freq
		/// </summary>
		public const double VesuviusLowFreq = 10000000.0;	//in Hertz
		/// <summary>
		/// Vesuvius high freq
		/// </summary>
		public const double VesuviusHighFreq = 6000000000.0; //in Hertz


		// Lowest Source Power
		/// <summary>
		/// Vesuvius max src power
		/// </summary>
		public const float VesuviusMaxSrcPower = 5.0F;
	

		// Highest Source Power
		/// <summary>
		/// Vesuvius min src power
		/// </summary>
		public const float VesuviusMinSrcPower = -30.0F;
		/// <summary>
		/// Vesuvius dflt Src Power
		/// </summary>
		public const float VesuviusDfltSrcPower = 5.0F;
		

	
		// Krakatoa Constants
		/// <summary>
		/// Krakatoa low freq in Hertz
		/// </summary>
		public const double KrakatoaLowFreq = 50000.0;  //in Hertz
		/// <summary>
		/// Krakatoa preset low freq for 2port in Hertz
		/// </summary>
		public const double KrakatoaPresetLowFreq = 300000.0; //in Hertz
		/// <summary>
		/// Krakatoa high freq
		/// </summary>
		public const double KrakatoaHighFreq = 8500000000.0; //in Hertz

		// Lowest Source Power
		// -26 dB attenuator - 4 dB cable loss
		/// <summary>
		/// Krakatoa max src power
		/// </summary>
		public const float KrakatoaMaxSrcPower = 30.0F;
	

		// Highest Source Power
		/// <summary>
		/// Krakatoa min src power
		/// </summary>
		public const float KrakatoaMinSrcPower = -30.0F;
		/// <summary>
		/// Krakato dflt Src Power
		/// </summary>
		public const float KrakatoaDfltSrcPower = 5.0F;
		
		//New for 4P
		// Krakatoa Constants
		/// <summary>
		/// Krakatoa preset low freq for 4port in Hertz
		/// </summary>
		public const double KrakatoaPresetLowFreq4P = 10000000.0; //in Hertz
		/// <summary>
		/// Krakatoa preset high freq for 4port in Hertz
		/// </summary>
		public const double KrakatoaPresetHighFreq4P = 7000000000.0; //in Hertz
		/// <summary>
		/// Krakatoa high freq for 4port in Hertz
		/// </summary>
		public const double KrakatoaHighFreq4 = 4500000000.0; //only Krakatoa extended external source 2 is connected to 4 port

		// Lowest Source Power for Condor
		/// <summary>
		/// min source power for Condor
		/// </summary>
		public const float CondorMinSrcPower = -60.0F;

		///
		// S810E Constants
		///
		/// <summary>
		/// S810E low freq in Hertz
		/// </summary>
		public const double S810ELowFreq = 1000000;    //in Hertz
		/// <summary>
		/// S810E high freq in Hertz
		/// </summary>
		public const double S810EHighFreq = 8000000000; //in Hertz
		
		//Lowest Source Power
		/// <summary>
		/// S810E maximum source power
		/// </summary>
        public const float S810EMaxSrcPower = 10F;
		
		//Highest Source Power
		/// <summary>
		/// S810E minimum source power
		/// </summary>
		public const float S810EMinSrcPower = -20F;
		/// <summary>
		/// S810E default src power value
		/// </summary>
		public const float S810EDefaultSrcPower = 5;
		
		///
		// S840E Constants
		///
		/// <summary>
		/// S840E low freq in Hertz
		/// </summary>
		public const double S840ELowFreq = 1000000;    //in Hertz
		/// <summary>
		/// S840E high freq in Hertz
		/// </summary>
		public const double S840EHighFreq = 43500000000; //in Hertz
		
		//Lowest Source Power
		/// <summary>
		/// S840E maximum source power
		/// </summary>
        public const float S840EMaxSrcPower = 10F;
		
		//Highest Source Power
		/// <summary>
		/// S840E minimum source power
		/// </summary>
		public const float S840EMinSrcPower = -20F;
		/// <summary>
		/// S840E default src power value
		/// </summary>
		public const float S840EDefaultSrcPower = 5;
				
		////
		// SM6441-8 Constants
		////
		/// <summary>
		/// SM6441-8 high freq
		/// </summary>
		public const double SM6441_8HighFreq = 8000000000; //in Hertz

		////
		// SM6441-20 Constants
		////
		/// <summary>
		/// SM6441-20 high freq
		/// </summary>
		public const double SM6441_20HighFreq = 20000000000; //in Hertz

		////
		// SM6441-30 Constants
		////
		/// <summary>
		/// SM6441-30 high freq
		/// </summary>
		public const double SM6441_30HighFreq = 30000000000; //in Hertz

		////
		// SM6441-4 Constants
		////
		/// <summary>
		/// SM6441-4 high freq
		/// </summary>
		public const double SM6441_4HighFreq = 4000000000; //in Hertz

		////
		// SM6441-14 Constants
		////
		/// <summary>
		/// SM6441-14 high freq
		/// </summary>
		public const double SM6441_14HighFreq = 14000000000; //in Hertz

		////
		// Default Constants used by SM6441 for Preset and Reset 
		////
		/// <summary>
		/// default low freq for SM6441
		/// </summary>
		public const double SM6441DfltLowFreq = 10000000.0; //in Hertz
		/// <summary>
		/// default high freq for SM6441
		/// </summary>
		public const double SM6441DfltHighFreq = 40000000000.0; //in Hertz

		///
		// New ONEPort Constants
		///
		/// <summary>
		/// ONEPort4 low freq in Hertz
		/// </summary>
		public const double ONEPort4LowFreq = 40000000; //in Hertz
		/// <summary>
		/// ONEPort6 low freq in Hertz
		/// </summary>
		public const double ONEPort6LowFreq = 150000; //in Hertz
		/// <summary>
		/// ONEPort4 high freq in Hertz
		/// </summary>
		public const double ONEPort4HighFreq = 4000000000; //in Hertz
		/// <summary>
		/// ONEPort6 high freq in Hertz
		/// </summary>
		public const double ONEPort6HighFreq = 6000000000; //in Hertz

		//New ONEPort Max Src power
		/// <summary>
		/// ONEPort max src power
		/// </summary>
		public const float ONEPortMaxSrcPower	= 10F;
	
		//New ONEPort Min Src power
		/// <summary>
		/// ONEPort min src power
		/// </summary>
		public const float ONEPortMinSrcPower	= -20F;

		//New ONEPort default source / sweep power
		/// <summary>
		/// ONEPort default src power
		/// </summary>
		public const float ONEPortDefaultSrcPower = 5;


		///////////////////////////////////////////////////
		//	Calibration

		//Duration Constants in mili --> read as one minute, 5 minute, etc
		/// <summary>
		/// one minute interval (60000 ms)
		/// </summary>
		public const double OneMinuteInterval		=   1000 * 60; // Operation Duration in miliseconds (includes System-monitor, IOManager, Pooling-period etc)
		/// <summary>
		/// five minute interval (300000 ms)
		/// </summary>
		public const double FiveMinuteInterval		=   5 * OneMinuteInterval; // Minute occurs so many times a day.
		/// <summary>
		/// one hour interval
		/// </summary>
		public const double OneHourInterval		    =  60 * OneMinuteInterval; // Hours occur so many times a day.
		/// <summary>
		/// two hour interval
		/// </summary>
		public const double TwoHourInterval			= 120 * OneMinuteInterval; // 2 hours occur so many times a day.
		
		/// <summary>
		/// 15 minute interval
		/// </summary>
		public const double FifteenMinuteInterval	= 15 * OneMinuteInterval; // Minute occurs so many times a day.
		/// <summary>
		/// 30 minute interval
		/// </summary>
		public const double ThirtyMinuteInterval	= 30 * OneMinuteInterval; // Hours occur so many times a day.

		/// <summary>
		/// 1 day interval
		/// </summary>
		public const double OneDayInterval			= 1440 * OneMinuteInterval; // Days occur so many times a day.


		///////////////////////////////////////////////////
		//Htdw Control Word Masks

		// Htdw Masks for Instrument Control - Bank#1
		// These may all be moved to ADCS (README ONLY)
		// DDSRefLck & *AlcStatus now directly query extensions, whilst other functions in #2&4 don't.

		/// <summary>
		/// source 1 offset lock
		/// </summary>
		public const string Src1OffstLck = "D";

		/// <summary>
		/// source 1 main lock
		/// </summary>
		public const string Src1MainLck = "F";
		/// <summary>
		/// LO 1 offset lock
		/// </summary>
		public const string Lo1OffstLck = "C";

		/// <summary>
		/// LO 1 main lock value
		/// </summary>
		public const string Lo1MainLck = "E";

		/// <summary>
		/// LO 1 het lock
		/// </summary>
		public const string Lo1HetLck = "B";

		/// <summary>
		/// DDS Ref lock
		/// </summary>
		public const string DDSRefLck = "A";

		/// <summary>
		/// Source 1 alc status
		/// </summary>
		public const string Src1AlcStatus = "G";

		// Error message for Src1 unleveled
		/// <summary>
		/// source 1 alc status string
		/// </summary>
		public const string Src1AlcStatusString = "Src1 ALC Unleveled"; 

		/// <summary>
		/// source1 het lock.
		/// </summary>
		public const string Src1HetLck = "H";

		///////////////////////////////////////////////////
		//	Time Sweep

		/// <summary>
		/// max Time domain frequency range 
		/// </summary>
		public const double MaxTSFreqRange = 100000000000.0; //100GHz

		/// <summary>
		/// max DAC number
		/// </summary>
		public const uint MaxDacNumber = 65535;

		/// <summary>
		/// time sweep channel 
		/// </summary>
		public const MTEnum.ChannelEnum TSChannel = MTEnum.ChannelEnum.CHANNEL_1;

		// Min Power Level for Time Sweep.
		/// <summary>
		/// min power level for vesuvius in Time sweep
		/// </summary>
		public const float VesuviusTSMinSrcPower = -50.0F;

		// Max Power Level for Time Domain
		/// <summary>
		/// max power level for vesuvius in Time sweep
		/// </summary>
		public const float VesuviusTSMaxSrcPower = 20.0F;

		// Default Power Level for Time domain.
		/// <summary>
		/// default power level for vesuvius in Time sweep
		/// </summary>
		public const float VesuviusTSDfltSrcPower = 20.0F;

		////
		// Min/Max time sweep source power
		////
		/// <summary>
		/// min power level for Time sweep
		/// </summary>
		public const float MinTSSrcPower = -50.0F;
		/// <summary>
		/// max power level for Time sweep
		/// </summary>
		public const float MaxTSSrcPower = 30.0F;

		/// <summary>
		/// min power level for krakatoa in Time sweep
		/// </summary>
		public const float KrakatoaTSMinSrcPower = -50.0F;

		/// <summary>
		/// max power level for krakatoa in Time sweep
		/// </summary>
		public const float KrakatoaTSMaxSrcPower = 30.0F;

		///////////////////////////////////////////////////
		//	Segment

        /// <summary>
        /// min segment
        /// </summary>
		public const int MinSegment = 1;

        /// <summary>
        /// max segment
        /// </summary>
		public const int MaxSegment = 50;

        /// <summary>
        /// default segment number of points
        /// </summary>
		public const uint DFLTSegmentNumPoints = 15;


		///////////////////////////////////////////////////
		//	Receiver Cal

		// Minimum Receiver Measurement Value in Linear Mag
		/// <summary>
		/// min receiver measurement value
		/// </summary>
		public const float MinRcvrVal = 0.000001F;

		// Change MMBB Freq if out of Break frequency boundary
		/// <summary>
		/// receiver frequency for MMBB
		/// </summary>
		public const double RcvrFreqForMMBB = 12350000; 

		/// <summary>
		/// BB break freq
		/// </summary>
		public const double BBBreakFreq = 67000000000; //67GHz 

		// Mobius minimum frequency.
		/// <summary>
		/// mobius min freq
		/// </summary>
		public const double MobiusMinFreq = 10000000;

		#region min time domain span
		/// <summary>
		/// min time domain span
		/// </summary>
		public const double MinTimeDomainSpan = 0.0000000000001;
		#endregion 
		
		///////////////////////////////////////////////////
		//	Windowing

		/// <summary>
		/// min kaiser bessel beta value
		/// </summary>
		public const double MinKaiserBesselBeta = 0;
		/// <summary>
		/// min dolph chebyshev gamma value
		/// </summary>
		public const double MinDolphChebyshevGamma = 0;
		/// <summary>
		/// max dolph chebyshev gamma value
		/// </summary>
		public const double MaxDolphChebyshevGamma = 200;
		/// <summary>
		/// default kaiser bessel beta value
		/// </summary>
		public const double DfltKaiserBesselBeta = 0.5;
		/// <summary>
		/// default dolph chebyshev gamma value
		/// </summary>
		public const double DfltDolphChebyshevGamma = 40;

		
		/// <summary>
		/// factory rcvr cal num points
		/// </summary>
		public const int FactoryRcvrCalNumPoints = 1601;


		///////////////////////////////////////////////////
		//	RefPlane extension port extension constants
		
		/// <summary>
		/// max reference plane loss
		/// </summary>
		public const double MaxRefPlaneLoss = 180.0;
		/// <summary>
		/// min reference plane loss
		/// </summary>
		public const double MinRefPlaneLoss = -180.0;

		/// <summary>
		/// max reference plane phase offset
		/// </summary>
		public const float MaxRefPlanePhaseOffset = 360F;
		/// <summary>
		/// min reference plane phase offset
		/// </summary>
		public const float MinRefPlanePhaseOffset = -360F;

		/// <summary>
		/// max port with exttestset
		/// </summary>
		public const int MaxPortWithExtTestSet = 4;
			

		///////////////////////////////////////////////////
		//	Krakatoa and Condor

		/// <summary>
		/// high freq for Condor
		/// </summary>
		public const double HighCondorFreq = 120000000000.0;
		


		///////////////////////////////////////////////////
		//	Boundary Scan

		/// <summary>
		/// output 2 
		/// </summary>
		public const uint OUTPUT2PIN  = 47;
		/// <summary>
		/// output 1
		/// </summary>
		public const uint OUTPUT1PIN  = 46;
		/// <summary>
		/// pf strobe pin
		/// </summary>
		public const uint PF_STROBE = 45;
		/// <summary>
		/// swpend strobe pin
		/// </summary>
		public const uint SWPEND_STROBE = 44;
		/// <summary>
		/// pass fail pin
		/// </summary>
		public const uint PASSFAILPIN = 43;
		/// <summary>
		/// wr strobe pin
		/// </summary>
		public const uint WR_STROBE = 42;
		/// <summary>
		/// port D pin
		/// </summary>
		public const uint PORTDPIN    = 41;
		/// <summary>
		/// port C pin
		/// </summary>
		public const uint PORTCPIN    = 40;
		/// <summary>
		/// index pin
		/// </summary>
		public const uint INDEXPIN    = 22;  // Only logic-low voltage for INDEX pin is used so far in Tiva Low-Band.
		/// <summary>
		/// trigger pin
		/// </summary>
		public const uint RDYTRGPIN   = 23;  // Related to one Trigger bit too; any trigger transition from 1 to 0 triggers.
		/// <summary>
		/// input pin
		/// </summary>
		public const uint INPUTPIN    = 0;   
		/// <summary>
		/// bank 0 port A byte
		/// </summary>
		public const uint PORTABYTE   = 1;
		/// <summary>
		/// bank 0 port B byte
		/// </summary>
		public const uint PORTBBYTE   = 2;
		/// <summary>
		/// bank 0 port C byte
		/// </summary>
		public const uint PORTCBYTE   = 3;
		/// <summary>
		/// bank 0 port D byte
		/// </summary>
		public const uint PORTDBYTE   = 4;
		/// <summary>
		/// status byte
		/// </summary>
		public const uint STATUSBYTE  = 5;

		/// <summary>
		///  Default for configuring I/O port direction
		/// </summary>
		public const short DEFAULTIOCFG = 38; // give some HTDW masks for LCD and Hitachi.
		/// <summary>
		/// Default for specifying the levels of output port.   
		/// </summary>
		public const byte DEFAULTPORTOUT = 0xFF;
		////
		// Miscellaneous
		/// <summary>
		/// is 100k setup
		/// </summary>
		public static bool Is100KSetup = false;
		/// <summary>
		///  script path
		/// </summary>
		public static string ScriptPath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.SCRIPTS));
		/// <summary>
		///  generic XML file path
		/// </summary>
		public static string XMLfilePath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.SERIALIZATION));
		/// <summary>
		///  autocal folder
		/// </summary>
		public static string AutocalFolderPath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.AUTOCAL));
		/// <summary>
		///  manual cal path
		/// </summary>
		public static string ManualCalFolderPath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.MANUALCAL));
		/// <summary>
		///  temp folder
		/// </summary>
		public static string TempFolderPath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.TEMP));
		/// <summary>
		/// dependecies folder
		/// </summary>
		public static string DependenciesFolderPath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.DEPENDENCIES));
		/// <summary>
		/// datafiles
		/// </summary>
		public static string DataFilePath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.DATAFILES));
		/// <summary>
		///  flat power cal path
		/// </summary>
		public static string FlatPowerCalPath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.FLATPOWERCAL));
		/// <summary>
		///  linear power cal path
		/// </summary>
		public static string LinearPowerCalPath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.LINEARPOWERCAL));
		
		/// <summary>
		///  VNA root path
		/// </summary>
		public static string RendalorVNAPath = "C:\\RendalorVNA";

		/// <summary>
		/// help system path
		/// </summary>
		public static string HelpSystemPath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.HELPSYSTEM));
		
		/// <summary>
		///  startup path
		/// </summary>
		public static string StartupPath = (Impl.Utlities.getPath(Impl.Utlities.PATHCONSTANTS.STARTUP));

		/// <summary>
		/// serial num file path
		/// </summary>
		public static string SerialNumFilePath = XMLfilePath + "SerialNumFile.xml"; // dat is irrelevant since we read CDF instead
		/// <summary>
		/// to be used to seed for encrytpion and decrytpion
		/// </summary>
		public static string ScrambleString = "<SCRAMBLE_SEED>";

		/// <summary>
		/// instrument setting file path.
		/// </summary>
		public static string InstrumentSettingFilePath = XMLfilePath + "InstrumentSettings.xml";

		/// <summary>
		/// Last setup path
		/// </summary>
		public static string LastSetupFilePath = XMLfilePath + "LastSavedSetup.zip";
		/// <summary>
		/// default Setup file path
		/// </summary>
		public static string DefaultSetupFilePath = XMLfilePath + "DefaultSetup.zip";
		/// <summary>
		///  preset Setup Path
		/// </summary>
		public static string PresetSetupFilePath = XMLfilePath + "PresetSetupN.zip";
		/// <summary>
		/// PowerOn Setup path
		/// </summary>
		public static string PowerOnSetupFilePath = XMLfilePath + "PowerOnSetup.zip";
		/// <summary>
		/// User Preset Setup Path
		/// </summary>
		public static string UserPresetSetupFilePath = XMLfilePath + "UserPresetSetup.zip";
		/// <summary>
		/// User PowerOn Setup path
		/// </summary>
		public static string UserPowerOnSetupFilePath = XMLfilePath + "UserPowerOnSetup.zip";
		/// <summary>
		///  powerup double setting file path
		/// </summary>
		public static string PowerUpSettingFilePath = XMLfilePath + "PowerUpSettings.xml";

		/// <summary>
		///  temp zip files path
		/// </summary>
		public static string TempZipFiles = XMLfilePath+ "TempZip";
		/// <summary>
		///  used only for 25k RFCal
		/// </summary>
		public static string FactoryRFCalFilePath = XMLfilePath + "FactoryRFCal.xml";
		//Used only for Single Port Cal
		/// <summary>
		/// factory Rcvr cal file path
		/// </summary>
		public static string FactoryRcvrCalFilePath = XMLfilePath + "FactoryRcvrCal.xml"; //only for Factory single port rcvr cal

		/// <summary>
		/// diagnostic password
		/// </summary>
		public static string DiagnosticPsswd = "<DIAGNOSTIC_PASSWORD>";

		


		///////
		// File objects is defaultFrequency hguio.cal in 100K MP-Cal variable.
		/// <summary>
		/// 100K serialization path
		/// </summary>
		public static readonly string ONEHUNDREDK_SERIALIZATION_PATH = "C:\\Program Files\\Rendalor Company\\VectorStar_100k\\Dependencies\\Serialization\\";

		/// <summary>
		///  25K serialization path
		/// </summary>
		public static readonly string TWENTYFIVEK_SERIALIZATION_PATH = "C:\\Program Files\\Rendalor Company\\VectorStar\\Dependencies\\Serialization\\";

		/// <summary>
		/// 25k factory RF cal file path
		/// </summary>
		public static string FactoryRFCalFilePath25KPath = TWENTYFIVEK_SERIALIZATION_PATH + "FactoryRFCal.xml";
		/// <summary>
		/// 100k factory RF cal file path
		/// </summary>
		public static string FactoryRFCalFilePath100KPath = ONEHUNDREDK_SERIALIZATION_PATH + "FactoryRFCal.xml";
		/// <summary>
		/// 25k rcvr cal file path
		/// </summary>
		public static string FactoryRcvrCalFilePath25KPath = TWENTYFIVEK_SERIALIZATION_PATH + "FactoryRcvrCal.xml";
		/// <summary>
		/// 100k rcvr cal file path
		/// </summary>
		public static string FactoryRcvrCalFilePath100KPath = ONEHUNDREDK_SERIALIZATION_PATH + "FactoryRcvrCal.xml";

		/// <summary>
		/// ifbw list
		/// </summary>
		public static double[] IFBWList = { FudgeFreq, 0.3, 1, 3, 10, 30, 100, 300, 1000, 3000, 10000, 30000, 100000, 300000, 1000000};

		/// <summary>
		/// One complex value constant. 
		/// </summary>
		public static FloatComplex OneComplex= new FloatComplex((float)1.0 , (float)0.0);
	
		/// <summary>
		/// Zero complex value constant. 
		/// </summary>
		public static FloatComplex ZeroComplex= new FloatComplex((float)0.0 , (float)0.0);


		/// <summary>
		/// trace color array.
		/// </summary>
		public static Color[] TraceColor = {	Color.Yellow, 
														Color.LightGreen, 
														Color.Cyan,
														Color.Magenta,
													
														// Wavelength spectrum in 11 indices
														Color.FromArgb(255, 127,   0),
														Color.FromArgb(127, 191,   0),
														Color.FromArgb(  0, 191, 127),
														Color.FromArgb(  0, 127, 255),
														Color.FromArgb(127,   0, 255),
														Color.FromArgb(255,  63, 127),
														Color.FromArgb(191, 159,   0),
														Color.FromArgb(191, 191,  63),
														Color.FromArgb(  0, 159, 191),
														Color.FromArgb( 63,  63, 255),
														Color.FromArgb(191,  31, 191),
														Color.FromArgb(127,   0, 255)};

		#region Action Type

		/// <summary>
		/// 
		/// </summary>
		public enum ActionType
		{
			/// <summary>
			/// 
			/// </summary>
			System,
			/// <summary>
			/// 
			/// </summary>
			Channel
		}        

		#endregion

		/// <summary>
		/// The folder the IF digitizer setups export their raw (binary) data files to, under the data
		/// files folder.
		/// </summary>
		public static string DJDataFilePath = System.IO.Path.Combine(DataFilePath, "DJData");
	}
}
