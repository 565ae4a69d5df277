using System;
using System.Drawing;
using AC_MiddleTierPublic;
namespace AC_MiddleTierPublic
{
	/// <summary>
	/// The class holds only constants and static readonly fields, so an instance carries no state
	/// of its own.
	/// </summary>
	[Serializable()]
	public class MTConstants
	{
		/* These constants are shared across both client and middle tiers.
		 * Keep them here
		 */

		//Default Number of points
		public const int DfltNumPoint = 201;
		//Main Marker Band Min/Max
		public const short MaxMSBand = 50;
		public const short MinMSBand = 0;
		//Default Layout for MTViewTrace parameter
		public const MTEnum.ChannelSubChannelLayoutEnum DfltLayout = MTEnum.ChannelSubChannelLayoutEnum.R1C1;
		//Frequency Min/Max
		public const double MinFreq = 10;
		public const double MinStepSize = 10;		//Vesuvius and Krakatoa and Stingray
		public const double MinStepSizeKitty = 1;	//KittyHawk
		public const double MinFreqStep = 10;		//Vesuvius and Stingray
		public const double MinFreqStepKrakatoa = 1;		//Krakatoa
		public const double MinFreqStepKitty = 1;		//KittyHawk
		/// <summary>
		/// The minimum span is twice the minimum step for the same models: 20 = 2 x 10, and for
		/// KittyHawk 2 = 2 x 1.
		/// </summary>
		public const double MinFreqSpan = 20;		//Vesuvius and Stingray
		public const double MinFreqSpanKitty = 2;	//KittyHawk
		public const double MaxFreq = 6e9;
		//Frequency Range for Vesuvius
		public const double DfltStartFreqVesuvius = 10e6;
		/// <summary>
		/// The default stop equals MaxFreq (6e9).
		/// </summary>
		public const double DfltStopFreqVesuvius = 6000e6;
		//Frequency Range for Krakatoa
		public const double DfltStartFreqKrakatoa = 50e3;
		public const double DfltStopFreqKrakatoa = 8500e6;
		//Frequency Range for KittyHawk
		public const double DfltStartFreqKittyHawk = 1e6;
		public const double DfltStopFreqKittyHawk = 43.5e9;
		//Frequency Range for one port models
		public const double DfltStartFreqONEPort = 150e3;
		/// <summary>
		/// The default stop here also equals MaxFreq (6e9).
		/// </summary>
		public const double DfltStopFreqONEPort = 6e+9;
		//Frequency Range for VectorStar
		public const double DfltStartFreqVectorStar = 70e3;
		public const double DfltStopFreqVectorStar = 70e+9;
		//Max Freq Span
		public const double MaxFreqSpan = 5.99999999e9;
		//Trace Count
		public const short MinTrace = 1;
		public const short MaxTraceVesuvius = 4;
		/// <summary>
		/// The highest valid zero-based index is the count minus one. With 4 traces, the indices
		/// run 0..3.
		/// </summary>
		public const short MaxTraceZeroBaseVesuvius = MaxTraceVesuvius-1;
		public const short MaxTraceONEPort = 16;
		/// <summary>
		/// With 16 traces, the valid indices run 0..15.
		/// </summary>
		public const short MaxTraceZeroBaseONEPort = MaxTraceONEPort-1;
		public const short MaxTrace = 16;
		/// <summary>
		/// This must stay MaxTrace-1, so it follows any change to MaxTrace.
		/// </summary>
		public const short MaxTraceZeroBase = MaxTrace-1;
		public const short MaxChannel = 16;
		/// <summary>
		/// With 16 channels, the valid indices run 0..15.
		/// </summary>
		public const short MaxChannelZeroBase = MaxChannel-1;
		//Max Limit Segments
		public const short MaxLimitSegmentsPerTrace = 50;
		//Max Marker
		public const short MaxMarkerPerTrace = 12;
		//Max Internal Ports
		public const short MaxIntPorts = 2;
		//Max External Ports
		public const short MaxPort = 2;
		//Max 4 ports
		public const short MaxMultiPort = 4;
		//Max number of markers
		public const int MaxMarkers = 12;
		//Predefined Attenuator Values
		public const int Max70DBAttenuation = 70;
		public const int Max60DBAttenuation = 60;
		public const int Max50DBAttenuation = 50;
		//light speed
		public const double LightSpeed = 2.99792458e+08;
		//Dielectric Constants Used For Calculating Ref Planes and Permittivity
		public const double DielConstVaccuum = 1;
		/// <summary>
		/// These are relative permittivities, so 1 stands for vacuum. Wave speed in the medium is
		/// LightSpeed / sqrt(er). For example, polyethylene at 2.26 gives about 0.665 of
		/// LightSpeed.
		/// </summary>
		public const double DielConstAir = 1.000649;
		public const double DielConstPolyethylene = 2.26;
		public const double DielConstTeflon = 2.1;
		public const double DielConstMicroTeflon = 1.69;

		//for the mini peripheral config
		public const int DfltSystemGPIBAddress = 6;
			//Scalar Power Meter is on GPIB 13
		public const int DfltPowerMeterAddress = 13;
			//Freq Counter is on GPIB 7
		public const int DfltFreqCounterAddress = 7;
			//External Test Set is on GPIB 16
		public const int DfltExtTestSetAddress = 16;

		public const int AutoRefPlaneInOutCount = 500;

		//Smith Chart scale multipliers
		public const float SmithChartNormalMultiplier = 1f;
		/// <summary>
		/// Each multiplier is 10^(-dB/20) of its label. For example, -10 dB gives 10^0.5 =
		/// 3.1622777, -20 dB gives 10, -30 dB gives 10^1.5 = 31.622776, and +3 dB gives 10^-0.15 =
		/// 0.70794576. Keep the value in step with its dB label if either changes.
		/// </summary>
		public const float SmithChartMinus10dBMultiplier = 3.1622777f;
		public const float SmithChartMinus20dBMultiplier = 10f;
		public const float SmithChartMinus30dBMultiplier = 31.622776f;
		/// <summary>
		/// This is the only multiplier below 1, because it is the only positive dB setting.
		/// </summary>
		public const float SmithChartPlus3dBMultiplier = 0.70794576f;

		//Software Color Constants
		/// <summary>
		/// default background color in normal mode
		/// </summary>
		public static readonly Color DfltBackGroundColor = Color.Black;
		/// <summary>
		/// default background color in invert mode
		/// </summary>
		public static readonly Color DfltBackGroundColorInvert = Color.White;
		/// <summary>
		/// default main graticule color in normal mode
		/// </summary>
		public static readonly Color DfltMainGraticuleColor = Color.White;
		/// <summary>
		/// default main graticule color in invert mode
		/// </summary>
		public static readonly Color DfltMainGraticuleColorInvert = Color.Black;
		/// <summary>
		/// default sub graticule color (same for normal/invert mode)
		/// </summary>
		public static readonly Color DfltSubGraticuleColor = Color.FromArgb(100,100,100);
		/// <summary>
		/// default limit line color (same for normal/invert mode)
		/// </summary>
		public static readonly Color DfltLimitLineColor = Color.Red;
		/// <summary>
		/// default marker color in normal mode
		/// </summary>
		public static readonly Color DfltMarkerColor = Color.White;
		/// <summary>
		/// default marker color in invert mode
		/// </summary>
		public static readonly Color DfltMarkerColorInvert = Color.Black;
		/// <summary>
		/// default gain compression color in normal mode
		/// </summary>
		public static readonly Color DfltGCIndicatorColor = Color.Yellow;
		/// <summary>
		/// default gain compression color in invert mode
		/// </summary>
		public static readonly Color DfltGCIndicatorColorInvert = Color.Blue;

		/// <summary>
		/// default data trace colors (same for normal/invert mode)
		/// </summary>
		public static readonly Color[] DfltDataTraceColor = new Color[]{ Color.Yellow,							//Trace 1 as Yellow
																		Color.LightGreen,							//Trace 2 as Light Green
																		Color.Cyan,									//Trace 3 as Cyan
																		Color.Magenta,								//Trace 4 as Magenta
																		Color.FromArgb(255,127,    0),				//Trace 5  Orange
																		Color.FromArgb(127,191,    0),				//Trace 6  Yellow Green
																		Color.FromArgb(  0,191,127),				//Trace 7  Spring Green
																		Color.FromArgb(  0,127,255),				//Trace 8  Azure
																		Color.FromArgb(127,  0  ,255),				//Trace 9  Violet
																		Color.FromArgb(255, 63,127),				//Trace 10 Rose
																		Color.FromArgb(191,159,  0),				//Trace 11 Dark Yellow
																		Color.FromArgb(191,191, 63),				//Trace 12 Light Yellow
																		Color.FromArgb(  0,159,191),				//Trace 13 Dark Cyan
																		Color.FromArgb( 63, 63,255),				//Trace 14 Light Blue
																		Color.FromArgb(191, 31,191),				//Trace 15 Light Magenta
																		Color.FromArgb(127,  0,255)};				//Trace 16 Dark Purple

		/// <summary>
		/// default memory trace colors (same for normal/invert mode)
		/// </summary>
		public static readonly Color[] DfltMemoryTraceColor = new Color[]{Color.FromArgb(175,143, 47),				//Memory Trace 1
																		  Color.FromArgb(127,175, 31),				//Memory Trace 2
																		  Color.FromArgb( 31,175,127),				//Memory Trace 3
																		  Color.FromArgb( 31,111,223),				//Memory Trace 4
																		  Color.FromArgb(207,71,127),				//Memory Trace 5
																		  Color.FromArgb(223,111, 63),				//Memory Trace 6
																		  Color.FromArgb( 79,175, 79),				//Memory Trace 7
																		  Color.FromArgb(31, 175,127),				//Memory Trace 8
																		  Color.FromArgb( 63, 63,255),				//Memory Trace 9
																		  Color.FromArgb(127, 47,223),				//Memory Trace 10
																		  Color.FromArgb(179, 83,131),				//Memory Trace 11
																		  Color.FromArgb(127,159, 63),				//Memory Trace 12
																		  Color.FromArgb(127,175, 31),				//Memory Trace 13
																		  Color.FromArgb( 79, 79,223),				//Memory Trace 14
																		  Color.FromArgb( 55, 11,199),				//Memory Trace 15
																		  Color.FromArgb(122,103,145)};				//Memory Trace 16

		//Waveguide kit defaults (the values a new waveguide kit starts with)
		public const double DfltWGCutOffFreq = 0;
		public const double DfltWGDielectric = 1.0;
		//Electrical line delta of a match/line standard, in degrees
		public const double ElectricalLineMinDelta = 0;
		public const double ElectricalLineMaxDelta = 180;
		public const double ElectricalLineDefaultDelta = 90;
		public const double ElectricalLineDefaultDeltaFormSSS = 90;
		//Number of shorts of a multiple-short (MSSST) calibration port
		public const uint MinNumMSSSTShorts = 3;
		public const uint MaxNumMSSSTShorts = 10;
		//Time domain extrapolation: points of the least-squares fit, as a fraction of the points and its cap
		public const double EXTRAP_LSQ_PERCENT_MULT = 0.1;
		public const int EXTRAP_LSQ_CAP = 3;
		//Equation editor: longest equation, and number of SnP file slots (one per trace)
		public const int EquationEditorCharacterLimit = 2048;
		public const int EquationEditorMaxSnPFiles = MaxTrace;
		public const int MaxNumberOfChannels = MaxChannel;
		public const int MaxPortsAvailableWithExtTestSetIntVal = MaxMultiPort;
		public const int MaxPortsAvailableWithExtTestSetTrueAcctoSpec = MaxMultiPort;
		//Unused list capacity above which a list is trimmed
		public const int MaxGenericListLength = 1024;
		public const double MinUnitLessValueStepSize = 0.001;
		public const string SnPCorruptedMessage = " is corrupted.";
		public const string GetS3PDataError = "Error reading the S3P data.";
		public const string GetS4PDataError = "Error reading the S4P data.";
	}
}
