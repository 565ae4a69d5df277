/*
 * Sets and reads channel settings for four-port optical measurements and for LRL/LRM line and
 * match calibration standards, throwing System.Exception with a message when a request is not
 * allowed. Optical accessors pick a measurement object on the channel from the measType string
 * ("OEM", "EOM", "OOM", and "GOM" for configuration only) and, for OOM, an EO or OE side from
 * portType. Before port reassignment or swap-port access, the code reads the current configuration
 * through svs_Get4PortOpticalConfiguration and compares it with the combinations each feature
 * accepts; the two features accept opposite combinations. LRL line settings are written to a pair
 * of adjacent devices but read from one device, while match settings address a single device and
 * accept only even traces. All calibration data is reached through the ITRXCal view of the channel
 * calibrator's LRXParams, indexed by marker cast to CalNum.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System.Text;

namespace SystemVariables
{
	public partial class SYSVars
	{
		/// <summary>
		/// The raw number is range-checked before it is cast to FourPortEOOEConfig, so an
		/// out-of-range value raises "Invalid Configuration." and the channel is left unchanged.
		/// </summary>
		private void svs_SetEOOEConfiguration(int channel, int value, string measType)
		{
			if (svs_CheckValidConfiguration(value))
				svs_Set4PortEOOEConfiguration(channel, value, measType);
			else
				throw new System.Exception("Invalid Configuration.");

		}

		/// <summary>
		/// measType picks whose ConfigSelection receives the cast value: "OEM" and "EOM" write
		/// their own objects, and "GOM" writes MeasureEO, reached by viewing the OE measurement as
		/// IOpticalMeasurement. Any other string, including a different letter case, matches no
		/// branch and the call returns without effect. A null measType throws at the first Equals.
		/// Of the methods shown, only svs_SetEOOEConfiguration range-checks value before calling
		/// this.
		/// </summary>
		public void svs_Set4PortEOOEConfiguration(int channel, int value, string measType)
		{
			if (measType.Equals("OEM"))
				svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.ConfigSelection =
													(AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig)value;
			else if (measType.Equals("EOM"))
				svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.ConfigSelection =
													(AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig)value;
			else if (measType.Equals("GOM"))
				((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement)).MeasureEO.ConfigSelection =
													(AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig)value;
		}

		/// <summary>
		/// Configuration validity uses the same numeric range test as port numbers.
		/// </summary>
		public bool svs_CheckValidConfiguration(int value)
		{
			return svs_CheckValidPortNumber(value);
		}

		private bool svs_CheckValidPortNumber(int value)
		{
			// Passes only integers in the inclusive span from the EOandOE member to the
			// DifferentialEOandDifferentialOE member; anything outside returns false.
			if (value < (int)AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.EOandOE || value > (int)AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.DifferentialEOandDifferentialOE)
				return false;

			return true;
		}

		/// <summary>
		/// The configuration check runs before the value check, so a disallowed configuration
		/// reports its own message even when value is also out of range.
		/// </summary>
		private void svs_SetOpticalPortReassignment(
	int channel, int port, int value, string measType, string portType)
		{
			string errMsg = "";
			if (svs_CheckPortReassignmentAgainstConfiguration(measType, channel, portType, ref errMsg))
			{
				if (svs_CheckValidPortNumber(value))
					svs_Set4PortOpticalPortReassignment(channel, port, value, measType, portType);
				else
					throw new System.Exception("Invalid Port number.");
			}
			else
				throw new System.Exception(errMsg);

		}

		/// <summary>
		/// port is 1-based: it is cast to PortNumberEnum and reduced by one to index the assignment
		/// table, so port 1 addresses entry (PortNumberEnum)0. For "OOM" the EO and OE tables are
		/// separate and chosen by portType. The two ifs are independent, so a portType other than
		/// "EO" or "OE" writes nothing.
		/// </summary>
		private void svs_Set4PortOpticalPortReassignment(
					int channel, int port, int value, string measType, string portType)
		{
			if (measType.Equals("OOM"))
			{
				if (portType.Equals("EO"))
					svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.EOS4PPortsAssignment[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)port - 1] =
																							 (AC_MiddleTierPublic.MTEnum.PortNumberEnum)value;
				if (portType.Equals("OE"))
					svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OES4PPortsAssignment[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)port - 1] =
																							 (AC_MiddleTierPublic.MTEnum.PortNumberEnum)value;
			}
			else if (measType.Equals("EOM"))
				svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.S4PPortsAssignment[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)port - 1] =
																						 (AC_MiddleTierPublic.MTEnum.PortNumberEnum)value;
			else if (measType.Equals("OEM"))
				svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.S4PPortsAssignment[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)port - 1] =
																						 (AC_MiddleTierPublic.MTEnum.PortNumberEnum)value;
		}

		/// <summary>
		/// EOM, and OOM's OE side, are allowed only with a differential O/E half
		/// (EOandDifferentialOE or DifferentialEOandDifferentialOE). OEM, and OOM's EO side, are
		/// allowed only with a differential E/O half (DifferentialEOandOE or
		/// DifferentialEOandDifferentialOE). Combinations that match neither branch, such as "GOM"
		/// or OOM with an unknown portType, return false and leave errMsg unchanged. Every caller
		/// shown passes an empty string, so it then throws with an empty message.
		/// </summary>
		private bool svs_CheckPortReassignmentAgainstConfiguration(
						string measType, int channel, string portType, ref string errMsg)
		{
			AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig config = svs_Get4PortOpticalConfiguration(channel, measType);

			if (measType.Equals("EOM") || (measType.Equals("OOM") && portType.Equals("OE")))
			{
				if (config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.EOandDifferentialOE ||
					config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.DifferentialEOandDifferentialOE)
					return true;
				errMsg = "Port Reassignment is valid if configuration is Differential O/E.";
			}
			else if (measType.Equals("OEM") || (measType.Equals("OOM") && portType.Equals("EO")))
			{
				if (config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.DifferentialEOandOE ||
					config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.DifferentialEOandDifferentialOE)
					return true;
				errMsg = "Port Reassignment is valid if configuration is Differential E/O.";
			}

			return false;
		}

		/// <summary>
		/// Uses the same configuration gate and the same 1-based port indexing as the setter, and
		/// throws the gate's message instead of returning when the gate fails. Each combination the
		/// gate accepts maps to one branch below.
		/// </summary>
		private int svs_GetOpticalPortReassignment(int channel, int port, string measType, string portType)
		{
			int value = 0;
			string errMsg = "";
			if (svs_CheckPortReassignmentAgainstConfiguration(measType, channel, portType, ref errMsg))
			{
				if (measType.Equals("OOM"))
				{
					if (portType.Equals("EO"))
						value = (int)svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.EOS4PPortsAssignment[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)port - 1];
					if (portType.Equals("OE"))
						value = (int)svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OES4PPortsAssignment[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)port - 1];
				}
				else if (measType.Equals("EOM"))
					value = (int)svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.S4PPortsAssignment[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)port - 1];
				else if (measType.Equals("OEM"))
					value = (int)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.S4PPortsAssignment[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)port - 1];
			}
			else
				throw new System.Exception(errMsg);

			return value;

		}

		/// <summary>
		/// Swap flags are written only after svs_CheckSwapPortsAgainstConfiguration accepts the
		/// combination. Each accepted combination maps to one flag, and OOM keeps separate EO and
		/// OE flags.
		/// </summary>
		private void svs_SetOpticalSwapPorts(
	int channel, bool value, string measType, string portType)
		{
			string errMsg = "";
			if (svs_CheckSwapPortsAgainstConfiguration(measType, channel, portType, ref errMsg))
			{
				if (measType.Equals("OOM"))
				{
					if (portType.Equals("EO"))
						svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.IsEOSwapPort = value;
					if (portType.Equals("OE"))
						svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.IsOESwapPort = value;
				}
				else if (measType.Equals("EOM"))
					svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.IsSwapPort = value;
				else if (measType.Equals("OEM"))
					svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.IsSwapPort = value;
			}
			else
				throw new System.Exception(errMsg);

		}

		/// <summary>
		/// Mirrors the reassignment check, but swapping needs the relevant half to be single ended.
		/// EOM and OOM's OE side need EOandOE or DifferentialEOandOE. OEM and OOM's EO side need
		/// EOandOE or EOandDifferentialOE. Across these four configurations, each side accepts
		/// exactly one of swap and reassignment. For example, DifferentialEOandOE with "EOM" allows
		/// swap but is rejected by the reassignment check with the Differential O/E message.
		/// </summary>
		private bool svs_CheckSwapPortsAgainstConfiguration(string measType, int channel,
											string portType, ref string errMsg)
		{
			AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig config = svs_Get4PortOpticalConfiguration(channel, measType);

			if (measType.Equals("EOM") || (measType.Equals("OOM") && portType.Equals("OE")))
			{
				if (config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.EOandOE ||
				config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.DifferentialEOandOE)
					return true;
				errMsg = "Swap Ports is valid if configuration is Single ended O/E.";
			}
			else if (measType.Equals("OEM") || (measType.Equals("OOM") && portType.Equals("EO")))
			{
				if (config == AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.EOandOE || config ==
					AC_MiddleTierPublic.MTEnum.FourPortEOOEConfig.EOandDifferentialOE)
					return true;
				errMsg = "Swap Ports is valid if configuration is Single ended E/O.";
			}

			return false;
		}

		/// <summary>
		/// Uses the same gate and branch mapping as svs_SetOpticalSwapPorts, so a value is read
		/// only for a combination that could also have been written.
		/// </summary>
		private bool svs_GetOpticalSwapPorts(
							int channel, string measType, string portType)
		{
			bool value = false;

			string errMsg = "";
			if (svs_CheckSwapPortsAgainstConfiguration(measType, channel, portType, ref errMsg))
			{
				if (measType.Equals("OOM"))
				{
					if (portType.Equals("EO"))
						value = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.IsEOSwapPort;
					if (portType.Equals("OE"))
						value = svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.IsOESwapPort;
				}
				else if (measType.Equals("EOM"))
					value = svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.IsSwapPort;
				else if (measType.Equals("OEM"))
					value = svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.IsSwapPort;
			}
			else
				throw new System.Exception(errMsg);

			return value;

		}

		/// <summary>
		/// Builds a header line followed by one "number - name" line for each
		/// EOMeasurementErrorEnum value from NotInitiated upward, while its integer stays below
		/// SG19. The loop steps through every integer, so a value in that span with no named member
		/// prints its number on both sides, because enum ToString falls back to the number. If
		/// NotInitiated is already at or above SG19, only the header is returned.
		/// </summary>
		public string svs_GetOpticalErrorList()
		{
			System.Text.StringBuilder eomErrors = new System.Text.StringBuilder();
			eomErrors.Append("Optical List of Messages");
			for (AC_MiddleTierPublic.MTEnum.EOMeasurementErrorEnum i = AC_MiddleTierPublic.MTEnum.EOMeasurementErrorEnum.NotInitiated; (int)i < SG19; i++)
				eomErrors.Append(Environment.NewLine + (int)i + " - " + i.ToString());

			return eomErrors.ToString();
		}

		/// <summary>
		/// firstDev and secondDev start as 0 and 1, but both branches of
		/// svs_GetBothDeviceNumbersOfBand overwrite them. The same loss is then written to both
		/// devices of the pair, so a later read of either device returns it.
		/// </summary>
		private void svs_SetLRLLineLoss(int channel, int marker, int trace, int isDevNum, double value)
		{
			AC_MiddleTierPublic.MTEnum.LRXDevicesNum firstDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)0;
			AC_MiddleTierPublic.MTEnum.LRXDevicesNum secondDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)1;

			svs_GetBothDeviceNumbersOfBand(trace, isDevNum, ref firstDev, ref secondDev);


			((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
							.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
							.LRXDevice[firstDev].LineModel.LineLoss = value;
			((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
							.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
							.LRXDevice[secondDev].LineModel.LineLoss = value;

		}

		/// <summary>
		/// Unlike the setter, this reads one device; with isDevNum 0 that is trace itself. An odd
		/// trace therefore reads the second device of its pair, which holds the same value after
		/// svs_SetLRLLineLoss.
		/// </summary>
		private double svs_GetLRLLineLoss(int channel, int marker, int trace, int isDevNum)
		{

			AC_MiddleTierPublic.MTEnum.LRXDevicesNum firstDev = svs_GetFirstDeviceNumberOfBand(trace, isDevNum);

			return ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
							.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
							.LRXDevice[firstDev].LineModel.LineLoss;
		}

		/// <summary>
		/// Uses the same pairing as svs_SetLRLLineLoss, applied to the line model's RefFrequency.
		/// </summary>
		private void svs_SetLRLLineRefFreq(int channel, int marker, int trace, int isDevNum, double value)
		{
			AC_MiddleTierPublic.MTEnum.LRXDevicesNum firstDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)0;
			AC_MiddleTierPublic.MTEnum.LRXDevicesNum secondDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)1;

			svs_GetBothDeviceNumbersOfBand(trace, isDevNum, ref firstDev, ref secondDev);


			((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
							.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
							.LRXDevice[firstDev].LineModel.RefFrequency = value;
			((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
							.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
							.LRXDevice[secondDev].LineModel.RefFrequency = value;

		}

		/// <summary>
		/// Reads RefFrequency from the single device chosen as in svs_GetLRLLineLoss.
		/// </summary>
		private double svs_GetLRLLineRefFreq(int channel, int marker, int trace, int isDevNum)
		{

			AC_MiddleTierPublic.MTEnum.LRXDevicesNum firstDev = svs_GetFirstDeviceNumberOfBand(trace, isDevNum);
			return ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
							.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
							.LRXDevice[firstDev].LineModel.RefFrequency;

		}

		/// <summary>
		/// Maps a trace to two adjacent devices. When isDevNum is 0, trace is a device number, and
		/// the pair is the even number at or below it plus the next one: trace 4 gives devices 4
		/// and 5, and trace 5 also gives 4 and 5. Otherwise trace is cast to BandNum, HelperClass
		/// gives the first device, and the second device is the next integer value.
		/// </summary>
		private void svs_GetBothDeviceNumbersOfBand(
							int trace, int isDevNum,
							ref AC_MiddleTierPublic.MTEnum.LRXDevicesNum firstDev,
							ref AC_MiddleTierPublic.MTEnum.LRXDevicesNum secondDev)
		{
			if (isDevNum == 0)
			{
				if ((trace % 2) == 0)
				{
					firstDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace;
					secondDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace + 1);
				}
				else
				{
					firstDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1);
					secondDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace;

				}

			}
			else
			{

				firstDev = HelperClass.GetFirstDeviceBasedOnBandNum((AC_MiddleTierPublic.MTEnum.BandNum)trace);
				secondDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)((int)firstDev + 1);

			}
		}

		/// <summary>
		/// A device-number trace is not rounded down to even here, so trace 5 gives device 5, not 4
		/// as in svs_GetBothDeviceNumbersOfBand. A band trace gives the same first device in both
		/// methods.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.LRXDevicesNum svs_GetFirstDeviceNumberOfBand(int trace, int isDevNum)
		{
			AC_MiddleTierPublic.MTEnum.LRXDevicesNum firstDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)0;

			if (isDevNum == 0)
				firstDev = (AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace;
			else
				firstDev = HelperClass.GetFirstDeviceBasedOnBandNum((AC_MiddleTierPublic.MTEnum.BandNum)trace);

			return firstDev;

		}

		/// <summary>
		/// Only even traces pass the check, and the device index is trace - 1, so trace 2 addresses
		/// LRXDevice[1]. CreateLocalS1PCopy receives the unadjusted port run through
		/// svs_ConvertMtrlPort, plus a name built from the device enum name and "Match". errMsg,
		/// after being passed by ref to that call, is what gets stored as the match's S1PFileName.
		/// IsLoadS1P is set afterwards. The match entry is chosen by svs_convlrlport with the
		/// 0-based port - 1.
		/// </summary>
		private void svs_SetLRLMatchS1PFile(int channel, int marker, int trace, int port, string value)
		{
			string errMsg = string.Empty;

			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match S1P File"))
			{
				svs_rfcalibratorptr(channel).CreateLocalS1PCopy(value,
										svs_ConvertMtrlPort(channel, marker, port).ToString(),
										((AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1)).ToString() + "Match",
										ref errMsg);
				((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
				.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								.LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1)].MatchModel
								.Matches[svs_convlrlport(channel, marker, port - 1)].S1PFileName = errMsg;
				((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
				.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								.LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1)].MatchModel
								.Matches[svs_convlrlport(channel, marker, port - 1)].IsLoadS1P = true;
			}
		}

		/// <summary>
		/// Reads S1PFileName from the same device and match entry that svs_SetLRLMatchS1PFile
		/// writes, so it returns what was stored from errMsg there.
		/// </summary>
		private string svs_GetLRLMatchS1PFile(int channel, int marker, int trace, int port)
		{
			string value = "";

			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match S1P File"))
			{
				value = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
										.LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1)].MatchModel
										.Matches[svs_convlrlport(channel, marker, port - 1)].S1PFileName;
			}

			return value;
		}

		/// <summary>
		/// Sets UseS1PData, which is separate from the IsLoadS1P flag set when a file is assigned.
		/// </summary>
		private void svs_SetLRLMatchS1PFileState(
					int channel, int marker, int trace, int port, bool value)
		{
			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match S1P File State"))
			{
				((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
				.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								.LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1)].MatchModel
								.Matches[svs_convlrlport(channel, marker, port - 1)].UseS1PData = value;
			}
		}

		/// <summary>
		/// Reads UseS1PData using the same even-trace check and the same device and match
		/// addressing as the setter.
		/// </summary>
		private bool svs_GetLRLMatchS1PFileState(int channel, int marker, int trace, int port)
		{
			bool value = false;

			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match S1P File State"))
			{
				value = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
										.LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace - 1)].MatchModel.
										Matches[svs_convlrlport(channel, marker, port - 1)].UseS1PData;
			}

			return value;
		}

		/// <summary>
		/// Returns true for an even deviceNumber and throws for an odd one, naming parameterLabel
		/// in the message. It never returns false, so each caller either goes on to its access or
		/// passes the exception up.
		/// </summary>
		private bool svs_CheckValidLRLMatchDevice(int deviceNumber, string parameterLabel)
		{
			bool valid;
			if ((deviceNumber % 2) == 0)
				valid = true;
			else
				throw new System.Exception(String.Format("Cannot set or get {0} on odd Device numbers.", parameterLabel));

			return valid;
		}

		/// <summary>
		/// Every match accessor below follows one pattern: check that trace is even, then address
		/// LRXDevice[trace - 1] and the match entry from svs_convlrlport(channel, marker, port -
		/// 1). (LRXDevicesNum)trace - 1 is enum arithmetic and gives the same device as casting
		/// trace - 1.
		/// </summary>
		public void svs_set_LRLMatchLength(int channel, int marker, int trace, int port, double value)
		{
			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Length"))
				((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Length = value;

		}

		/// <summary>
		/// Reads Length from the device and match entry the setter writes.
		/// </summary>
		public double svs_get_LRLMatchLength(int channel, int marker, int trace, int port)
		{
			double value = 0.0;

			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Length"))
				value = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Length;

			return value;
		}

		/// <summary>
		/// Length1 is reported as "Offset1 Coefficient" in the odd-trace error message.
		/// </summary>
		public void svs_set_LRLMatchLength1(int channel, int marker, int trace, int port, double value)
		{
			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Offset1 Coefficient"))
				((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Length1 = value;

		}

		/// <summary>
		/// Reads Length1, addressed as in svs_set_LRLMatchLength1.
		/// </summary>
		public double svs_get_LRLMatchLength1(int channel, int marker, int trace, int port)
		{
			double value = 0.0;

			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Offset1 Coefficient"))
				value = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Length1;

			return value;
		}

		/// <summary>
		/// Length2 is reported as "Offset2 Coefficient" in the odd-trace error message.
		/// </summary>
		public void svs_set_LRLMatchLength2(int channel, int marker, int trace, int port, double value)
		{
			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Offset2 Coefficient"))
				((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Length2 = value;

		}

		/// <summary>
		/// Reads Length2 with the same even-trace check and addressing.
		/// </summary>
		public double svs_get_LRLMatchLength2(int channel, int marker, int trace, int port)
		{
			double value = 0.0;

			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Offset2 Coefficient"))
				value = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Length2;

			return value;
		}

		/// <summary>
		/// Length3 is reported as "Offset3 Coefficient" in the odd-trace error message.
		/// </summary>
		public void svs_set_LRLMatchLength3(int channel, int marker, int trace, int port, double value)
		{
			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Offset3 Coefficient"))
				((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Length3 = value;

		}

		/// <summary>
		/// Reads Length3 with the same even-trace check and addressing.
		/// </summary>
		public double svs_get_LRLMatchLength3(int channel, int marker, int trace, int port)
		{
			double value = 0.0;

			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Offset3 Coefficient"))
				value = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Length3;

			return value;
		}

		/// <summary>
		/// Writes the match Capacitance for one device and port after the even-trace check.
		/// </summary>
		public void svs_set_LRLMatchCapacitance(int channel, int marker, int trace, int port, double value)
		{
			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Capacitance"))
				((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Capacitance = value;

		}

		/// <summary>
		/// Reads Capacitance with the same addressing as the setter.
		/// </summary>
		public double svs_get_LRLMatchCapacitance(int channel, int marker, int trace, int port)
		{
			double value = 0.0;

			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match Capacitance"))
				value = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Capacitance;

			return value;
		}

		/// <summary>
		/// Capacitance1 is reported as "C1 Coefficient" in the odd-trace error message.
		/// </summary>
		public void svs_set_LRLMatchCapacitance1(int channel, int marker, int trace, int port, double value)
		{
			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match C1 Coefficient"))
				((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Capacitance1 = value;

		}

		/// <summary>
		/// Reads Capacitance1 with the same even-trace check and addressing.
		/// </summary>
		public double svs_get_LRLMatchCapacitance1(int channel, int marker, int trace, int port)
		{
			double value = 0.0;

			if (svs_CheckValidLRLMatchDevice(trace, "LRL\\LRM Match C1 Coefficient"))
				value = ((AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal)svs_rfcalibratorptr(channel).LRXParams)
								  .LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker]
								  .LRXDevice[(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)trace - 1]
								  .MatchModel.Matches[svs_convlrlport(channel, marker, port - 1)].Capacitance1;

			return value;
		}
	}
}
