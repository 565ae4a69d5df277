/*
 * Exposes instrument settings as get and set pairs that share one signature of channel, trace,
 * marker, port and reg, plus a value for setters, so a caller can reach any setting the same way.
 * Each accessor reads only the arguments it needs and ignores the rest. Most reach their target
 * through lookup helpers such as svs_channelptr, svs_traceptr, svs_portptr or svs_rfcalibratorptr,
 * or through global state on mts. Some accessors turn a one-based trace, marker or port into a
 * zero-based index. Others reuse the trace or marker slot for a different index, such as a
 * calibration number or a sweep segment. Boolean accessors come first, followed by float
 * accessors.
 */
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Sweep;

namespace SystemVariables
{
	public partial class SYSVars
	{
		/// <summary>
		/// Reports only the IsOn flag and not FastCWMode, so this getter gives the same answer
		/// whether Mode1 or Mode2 was set last. All five index arguments are ignored.
		/// </summary>
		public bool svs_getFCWSTATE(int channel, int trace, int marker, int port, int reg)
		{
			return mts.gpibData.RemoteFastCW.IsOn;
		}
		/// <summary>
		/// Writes the mode before the on flag. A call with value false still overwrites the mode
		/// with Mode1, so switching off through this setter and through the Mode2 setter leaves
		/// different modes stored.
		/// </summary>
		public void svs_setFCWMODE1ON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			mts.gpibData.RemoteFastCW.FastCWMode = AC_MiddleTierPublic.MTEnum.RemoteFastCWMode.Mode1;
			mts.gpibData.RemoteFastCW.IsOn = value;
		}

		/// <summary>
		/// Shares the IsOn flag with the Mode1 setter, so whichever of the two setters ran last
		/// decides which mode is stored.
		/// </summary>
		public void svs_setFCWMODE2ON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			mts.gpibData.RemoteFastCW.FastCWMode = AC_MiddleTierPublic.MTEnum.RemoteFastCWMode.Mode2;
			mts.gpibData.RemoteFastCW.IsOn = value;
		}


		/// <summary>
		/// Forwards only the value to svs_setOSKState and drops every index argument, so the state
		/// is not per channel.
		/// </summary>
		public void svs_setOSKSTATE(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_setOSKState(value);
		}

		public bool svs_getOSKSTATE(int channel, int trace, int marker, int port, int reg)
		{
			return svs_getOSKState();
		}


		/// <summary>
		/// Stored on the channel's current application, so only the channel argument selects the
		/// target.
		/// </summary>
		public void svs_setAFCWCOUPLERCVR(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.CoupleRcvrInfo = value;
		}

		public bool svs_getAFCWCOUPLERCVR(int channel, int trace, int marker, int port, int reg)
		{
			return svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.CoupleRcvrInfo;
		}


		/// <summary>
		/// Writes a single flag on mts, so the result is the same for every channel.
		/// </summary>
		public void svs_setONSCREENKEYBOARDAUTOMODE(int channel, int trace, int marker, int port, int reg, bool value)
		{
			mts.OnScreenKeyboardAutoMode = value;
		}

		public bool svs_getONSCREENKEYBOARDAUTOMODE(int channel, int trace, int marker, int port, int reg)
		{
			return mts.OnScreenKeyboardAutoMode;
		}


		/// <summary>
		/// True only when the channel's measurement type equals NoiseFigure exactly; any other
		/// application type gives false.
		/// </summary>
		public bool svs_getISAPPNOISEFIGURE(int channel, int trace, int marker, int port, int reg)
		{
			return svs_channelptr(channel).ApplicationMeasurementType == AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.NoiseFigure;
		}

		public bool svs_getISAPPSPA(int channel, int trace, int marker, int port, int reg)
		{
			return svs_channelptr(channel).ApplicationMeasurementType == AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.SpectrumAnalyzer;
		}

		/// <summary>
		/// Reads an installed-option flag from the configuration, which does not depend on the
		/// channel or on any other argument.
		/// </summary>
		public bool svs_getISALLOWEDSPA(int channel, int trace, int marker, int port, int reg)
		{
			return mts.Configuration.OptionsAvailable.SpectrumAnalysis_049;
		}

		/// <summary>
		/// Despite the ALLOWED in its name, this returns whether optical measurements are currently
		/// on for the channel, not an option flag from the configuration.
		/// </summary>
		public bool svs_getISOPTICALRESPONSEALLOWED(int channel, int trace, int marker, int port, int reg)
		{
			return svs_channelptr(channel).TransmisionReflection.OpticalMeasurements.IsOn;
		}

		public bool svs_getISALLOWEDDNF(int channel, int trace, int marker, int port, int reg)
		{
			return mts.Configuration.OptionsAvailable.DifferentialNoiseFigure_048;
		}

		/// <summary>
		/// True when either option flag is set. For example, a configuration with only
		/// DifferentialNoiseFigure_048 still returns true here.
		/// </summary>
		public bool svs_getISALLOWEDNOISEFIGURE(int channel, int trace, int marker, int port, int reg)
		{
			return (mts.Configuration.OptionsAvailable.NoiseFigure_041 || mts.Configuration.OptionsAvailable.DifferentialNoiseFigure_048);
		}

		/// <summary>
		/// Converts the one-based trace to a zero-based index before delegating, so trace 1 maps to
		/// index 0. The getter below applies the same shift, which keeps the pair consistent.
		/// </summary>
		public void svs_setDNFRCVRCALOFFSET(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_SetDiffNFReceiverCalOffsetState(channel, trace - 1, value);
		}

		public bool svs_getDNFRCVRCALOFFSET(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetDiffNFReceiverCalOffsetState(channel, trace - 1);
		}

		/// <summary>
		/// The explicit cast throws InvalidCastException if DeviceCharacterization does not
		/// implement IAbstractNoiseFigureDeviceChar. This group of four pairs addresses the 2-port
		/// DUT here and the 4-port DUT further down, with deembed and embed stored as separate
		/// flags.
		/// </summary>
		public void svs_setDNF2PDUTNWEXTDEEMBON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			IAbstractNoiseFigureDeviceChar dut = (IAbstractNoiseFigureDeviceChar)
				svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.DeviceCharacterization;
			dut.IsNetworkDeembedOn = value;
		}

		public bool svs_getDNF2PDUTNWEXTDEEMBON(int channel, int trace, int marker, int port, int reg)
		{
			IAbstractNoiseFigureDeviceChar dut = (IAbstractNoiseFigureDeviceChar)
				svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.DeviceCharacterization;
			return dut.IsNetworkDeembedOn;
		}

		/// <summary>
		/// Works on IsNetworkEmbedOn, a flag separate from the deembed flag set above, so each flag
		/// can be turned on or off without changing the other.
		/// </summary>
		public void svs_setDNF2PDUTNWEXTEMBON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			IAbstractNoiseFigureDeviceChar dut = (IAbstractNoiseFigureDeviceChar)
				svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.DeviceCharacterization;
			dut.IsNetworkEmbedOn = value;
		}

		public bool svs_getDNF2PDUTNWEXTEMBON(int channel, int trace, int marker, int port, int reg)
		{
			IAbstractNoiseFigureDeviceChar dut = (IAbstractNoiseFigureDeviceChar)
				svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.DeviceCharacterization;
			return dut.IsNetworkEmbedOn;
		}

		/// <summary>
		/// Same deembed flag as the 2-port pair, but read from NoiseFigure4PortDUT, so the 2-port
		/// and 4-port settings are stored independently.
		/// </summary>
		public void svs_setDNF4PDUTNWEXTDEEMBON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			IAbstractNoiseFigureDeviceChar dut = (IAbstractNoiseFigureDeviceChar)
				svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeviceCharacterization;
			dut.IsNetworkDeembedOn = value;
		}

		public bool svs_getDNF4PDUTNWEXTDEEMBON(int channel, int trace, int marker, int port, int reg)
		{
			IAbstractNoiseFigureDeviceChar dut = (IAbstractNoiseFigureDeviceChar)
				svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeviceCharacterization;
			return dut.IsNetworkDeembedOn;
		}

		public void svs_setDNF4PDUTNWEXTEMBON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			IAbstractNoiseFigureDeviceChar dut = (IAbstractNoiseFigureDeviceChar)
				svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeviceCharacterization;
			dut.IsNetworkEmbedOn = value;
		}

		public bool svs_getDNF4PDUTNWEXTEMBON(int channel, int trace, int marker, int port, int reg)
		{
			IAbstractNoiseFigureDeviceChar dut = (IAbstractNoiseFigureDeviceChar)
				svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeviceCharacterization;
			return dut.IsNetworkEmbedOn;
		}

		/// <summary>
		/// Calls the generic receiver-cal getter with trace - 1. The NF getter further down calls
		/// the same helper with a fixed index of 1 instead.
		/// </summary>
		public bool svs_getDNFRCVRCALON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetNFReceiverCalState(channel, trace - 1);
		}

		public bool svs_getDNFNOISECALON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetNFNoiseCalState(channel, trace - 1);
		}

		/// <summary>
		/// Uses the same one-based to zero-based trace shift as the other getters in this group.
		/// </summary>
		public bool svs_getDNFCORRELATEDCALON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetDiffNFCorrelatedCalState(channel, trace - 1);
		}

		/// <summary>
		/// This getter and the one below differ only in the literal flag passed to the shared
		/// helper: true for the single measurement and false for the swapped one.
		/// </summary>
		public bool svs_getDNFCOMBINERSINGLEMEASON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetDiffNFCombinerMeasurementState(channel, trace - 1, true);
		}

		public bool svs_getDNFCOMBINERSWAPPEDMEASON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetDiffNFCombinerMeasurementState(channel, trace - 1, false);
		}

		/// <summary>
		/// The values are passed on unchanged, with no zero-based shift, so any conversion of the
		/// index base happens in the callee.
		/// </summary>
		public void svs_setLRLMATCHS1PFILEON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			// The UI sends: channel, port, cal, trace
			//  need to swap trace and marker position
			svs_SetLRLMatchS1PFileState(channel, marker, trace, port, value);
		}

		public bool svs_getLRLMATCHS1PFILEON(int channel, int trace, int marker, int port, int reg)
		{
			// The UI sends: channel, port, cal, trace
			//  need to swap trace and marker position
			return svs_GetLRLMatchS1PFileState(channel, marker, trace, port);
		}

		/// <summary>
		/// Ignores trace and always asks for index 1, so every trace on the channel reads the same
		/// state.
		/// </summary>
		public bool svs_getNFRCVRCALON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetNFReceiverCalState(channel, 1);
		}

		/// <summary>
		/// Uses the same fixed index 1 as the receiver-cal getter above.
		/// </summary>
		public bool svs_getNFNOISECALON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetNFNoiseCalState(channel, 1);
		}

		/// <summary>
		/// A single flag on mts that is shared by every channel.
		/// </summary>
		public void svs_setENABLEUISTATE(int channel, int trace, int marker, int port, int reg, bool value)
		{
			mts.EnableUIItemsDuringRemote = value;
		}

		public bool svs_getENABLEUISTATE(int channel, int trace, int marker, int port, int reg)
		{
			return mts.EnableUIItemsDuringRemote;
		}

		/// <summary>
		/// Stored per trace through svs_traceptr, so channel and trace together select the eye
		/// diagram.
		/// </summary>
		public void svs_setEYECONFIG(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_traceptr(channel, trace).EyeDiagram.IsInDefineMode = value;
		}

		public bool svs_getEYECONFIG(int channel, int trace, int marker, int port, int reg)
		{
			return svs_traceptr(channel, trace).EyeDiagram.IsInDefineMode;
		}

		/// <summary>
		/// AMPREL and TIMEREL ignore marker and always use statistic index 0. The level and eye
		/// statistics below use marker - 1.
		/// </summary>
		public void svs_setEYEPAM4MSTATAMPREL(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, 0).IsAmplitudeStatisticDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATAMPREL(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, 0).IsAmplitudeStatisticDisplay;
		}

		public void svs_setEYEPAM4MSTATTIMEREL(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, 0).IsTimeStatisticDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATTIMEREL(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, 0).IsTimeStatisticDisplay;
		}

		/// <summary>
		/// marker is one-based: marker 3 selects statistic index 2. From here to the end of the eye
		/// group, every pair uses marker - 1 and differs only in which display flag it touches.
		/// </summary>
		public void svs_setEYEPAM4MSTATLLEVEL(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsZeroLevelDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATLLEVEL(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsZeroLevelDisplay;
		}

		/// <summary>
		/// The one-level flag is stored separately from the zero-level and mean-level flags, so
		/// each can be turned on or off alone.
		/// </summary>
		public void svs_setEYEPAM4MSTATHLEVEL(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsOneLevelDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATHLEVEL(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsOneLevelDisplay;
		}

		public void svs_setEYEPAM4MSTATMLEVEL(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsMeanLevelDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATMLEVEL(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsMeanLevelDisplay;
		}

		public void svs_setEYEPAM4MSTATAMPL(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeAmplitudeDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATAMPL(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeAmplitudeDisplay;
		}

		/// <summary>
		/// Same index rule as the level flags: marker 1 addresses statistic index 0.
		/// </summary>
		public void svs_setEYEPAM4MSTATHEIGHT(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeHeightDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATHEIGHT(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeHeightDisplay;
		}

		public void svs_setEYEPAM4MSTATOFACTOR(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeOpenFactorDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATOFACTOR(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeOpenFactorDisplay;
		}

		public void svs_setEYEPAM4MSTATSNRATIO(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeSNRatioDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATSNRATIO(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeSNRatioDisplay;
		}

		public void svs_setEYEPAM4MSTATWIDTH(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeWidthDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATWIDTH(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeWidthDisplay;
		}

		public void svs_setEYEPAM4MSTATRTIME(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeRiseTimeDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATRTIME(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeRiseTimeDisplay;
		}

		public void svs_setEYEPAM4MSTATFTIME(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeFallTimeDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATFTIME(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeFallTimeDisplay;
		}

		/// <summary>
		/// The peak-to-peak and RMS jitter displays are separate flags at the same marker - 1
		/// index.
		/// </summary>
		public void svs_setEYEPAM4MSTATPPJITTER(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyePPJitterDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATPPJITTER(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyePPJitterDisplay;
		}

		public void svs_setEYEPAM4MSTATRMSJITTER(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeRMSJitterDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATRMSJITTER(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeRMSJitterDisplay;
		}

		public void svs_setEYEPAM4MSTATDCDIST(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeDutyCycDistortionDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATDCDIST(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeDutyCycDistortionDisplay;
		}

		/// <summary>
		/// The crossing percentage flag ends the eye statistics group and follows the same marker -
		/// 1 indexing.
		/// </summary>
		public void svs_setEYEPAM4MSTATCPERCENT(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeCrossingPercentageDisplay = value;
		}

		public bool svs_getEYEPAM4MSTATCPERCENT(int channel, int trace, int marker, int port, int reg)
		{
			return svs_Pam4EyeStatisticInfoPtr(channel, trace, marker - 1).IsEyeCrossingPercentageDisplay;
		}

		/// <summary>
		/// Here marker carries a calibration number. It is cast straight to CalNum with no - 1, so
		/// marker 2 becomes the CalNum whose underlying value is 2, and that value selects the MTRL
		/// subset.
		/// </summary>
		public void svs_setMTRLPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].ReflectComponent.EnforcedPassivity = value;
		}

		public bool svs_getMTRLPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg)
		{
			return svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].ReflectComponent.EnforcedPassivity;
		}

		/// <summary>
		/// Before indexing Matches, the port is translated through svs_ConvertMtrlPort, which
		/// receives the channel and the calibration number, so the raw port number is never used as
		/// the index.
		/// </summary>
		public void svs_setMTRLMATCHS1PFILEON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].UseS1PData = value;
		}

		public bool svs_getMTRLMATCHS1PFILEON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].UseS1PData;
		}

		/// <summary>
		/// Same subset lookup as above. UseMatch is a flag on the whole subset, not per port.
		/// </summary>
		public void svs_setMTRLMATCHON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].UseMatch = value;
		}

		public bool svs_getMTRLMATCHON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].UseMatch;
		}

		/// <summary>
		/// OptimalLength is also a flag on the whole subset, selected only by channel and the
		/// calibration number in marker.
		/// </summary>
		public void svs_setMTRLOPTLENGTHON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].OptimalLength = value;
		}

		public bool svs_getMTRLOPTLENGTHON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].OptimalLength;
		}

		/// <summary>
		/// A single display flag on mts. All index arguments are ignored.
		/// </summary>
		public void svs_setAPPSCREENON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			mts.DisplayApplicationVisible = value;
		}

		public bool svs_getAPPSCREENON(int channel, int trace, int marker, int port, int reg)
		{
			return mts.DisplayApplicationVisible;
		}

		/// <summary>
		/// Same pattern as the MTRL passivity pair, but it reads the subsets from
		/// TRXParams.LRXSubSetCollections, so TRL and MTRL passivity are stored separately.
		/// </summary>
		public void svs_setTRLPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].ReflectComponent.EnforcedPassivity = value;
		}

		public bool svs_getTRLPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg)
		{
			return svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(AC_MiddleTierPublic.MTEnum.CalNum)marker].ReflectComponent.EnforcedPassivity;
		}

		/// <summary>
		/// marker is passed before trace, the same argument swap the LRL accessors use. The helper
		/// returns the match model whose UseS1PData is changed.
		/// </summary>
		public void svs_setTRLMATCHS1PFILEON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_GetTRLMatchModel(channel, marker, trace, port).UseS1PData = value;
		}

		public bool svs_getTRLMATCHS1PFILEON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetTRLMatchModel(channel, marker, trace, port).UseS1PData;
		}

		/// <summary>
		/// Each setter validates the port before the lookup. The getters go straight to their
		/// svs_GetMSSS helpers, so any checks on the read side happen inside those helpers.
		/// </summary>
		public void svs_setMSSSMATCHON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_ValidateMSSSPortNumber(port);
			svs_GetMSSSPortParams(channel, port).UseMatch = value;
		}

		public bool svs_getMSSSMATCHON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetMSSSMatchOn(channel, port);
		}

		/// <summary>
		/// Same validate-then-write order as the match setter, so an invalid port is rejected
		/// before the port parameters are fetched.
		/// </summary>
		public void svs_setMSSSOPTLENGTHON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_ValidateMSSSPortNumber(port);
			svs_GetMSSSPortParams(channel, port).UseOptimalLength = value;
		}

		public bool svs_getMSSSOPTLENGTHON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetMSSSOptLengthOn(channel, port);
		}

		/// <summary>
		/// Goes through svs_GetMSSSMatchParams instead of the port parameters, so this flag is
		/// stored separately from UseMatch.
		/// </summary>
		public void svs_setMSSSMATCHS1PFILEON(int channel, int trace, int marker, int port, int reg, bool value)
		{
			svs_ValidateMSSSPortNumber(port);
			svs_GetMSSSMatchParams(channel, port).UseS1PData = value;
		}

		public bool svs_getMSSSMATCHS1PFILEON(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetMSSSMatchS1PFileOn(channel, port);
		}

		/// <summary>
		/// The float accessors start here. This one is stored on the channel's true mode stimulus,
		/// so only channel is used.
		/// </summary>
		public void svs_setTMSPOWEROFFSET(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.PowerOffset = value;
		}

		public float svs_getTMSPOWEROFFSET(int channel, int trace, int marker, int port, int reg)
		{
			return svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.PowerOffset;
		}

		/// <summary>
		/// Source power per port, selected by channel and port through svs_portptr.
		/// </summary>
		public void svs_setPORTPOWER(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_portptr(channel, port).SourcePower = value;
		}

		public float svs_getPORTPOWER(int channel, int trace, int marker, int port, int reg)
		{
			return svs_portptr(channel, port).SourcePower;
		}

		/// <summary>
		/// SourcePowerAbove54G is a property separate from SourcePower, so setting one does not
		/// change the other.
		/// </summary>
		public void svs_setMBBPORTPOWER(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_portptr(channel, port).SourcePowerAbove54G = value;
		}

		public float svs_getMBBPORTPOWER(int channel, int trace, int marker, int port, int reg)
		{
			return svs_portptr(channel, port).SourcePowerAbove54G;
		}

		/// <summary>
		/// A read-only value with no setter in this group.
		/// </summary>
		public float svs_getEFFECTPOWER(int channel, int trace, int marker, int port, int reg)
		{
			return svs_portptr(channel, port).EffectivePower;
		}

		/// <summary>
		/// Reads EffectivePowerWithoutAtten, a property separate from EffectivePower above.
		/// </summary>
		public float svs_getEFFECTMBBPOWER(int channel, int trace, int marker, int port, int reg)
		{
			return svs_portptr(channel, port).EffectivePowerWithoutAtten;
		}

		/// <summary>
		/// Per-trace smoothing percentage. The value is passed through unchanged.
		/// </summary>
		public void svs_setSMOOTHPCNT(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_traceptr(channel, trace).Smoothing.Percentage = value;
		}

		public float svs_getSMOOTHPCNT(int channel, int trace, int marker, int port, int reg)
		{
			return svs_traceptr(channel, trace).Smoothing.Percentage;
		}

		/// <summary>
		/// The setter passes reg to svs_set_scaling but the getter does not. The final false
		/// selects the non-I variant, and the IDISPLAYSCALE pair below passes true.
		/// </summary>
		public void svs_setDISPLAYSCALE(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_set_scaling(channel, trace, reg, value, false);
		}

		public float svs_getDISPLAYSCALE(int channel, int trace, int marker, int port, int reg)
		{
			return svs_get_scaling(channel, trace, false);
		}

		public void svs_setIDISPLAYSCALE(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_set_scaling(channel, trace, reg, value, true);
		}

		public float svs_getIDISPLAYSCALE(int channel, int trace, int marker, int port, int reg)
		{
			return svs_get_scaling(channel, trace, true);
		}

		/// <summary>
		/// The setter goes through svs_set_scaleparameter with RefValue, while the getter reads
		/// Scaling.ReferenceValue directly, so the write and read take different paths.
		/// </summary>
		public void svs_setDISPLAYOFFSET(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_set_scaleparameter(channel, trace, MTEnum.ScaleParam.RefValue, value);
		}

		public float svs_getDISPLAYOFFSET(int channel, int trace, int marker, int port, int reg)
		{
			return svs_traceptr(channel, trace).Scaling.ReferenceValue;
		}

		/// <summary>
		/// The shared helper takes a flag: true selects X here and false selects Y in the pair
		/// below.
		/// </summary>
		public void svs_setSMITHCENTERX(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_set_smith_center(channel, trace, value, true);
		}

		public float svs_getSMITHCENTERX(int channel, int trace, int marker, int port, int reg)
		{
			return svs_get_smith_center(channel, trace, true);
		}

		public void svs_setSMITHCENTERY(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_set_smith_center(channel, trace, value, false);

		}

		public float svs_getSMITHCENTERY(int channel, int trace, int marker, int port, int reg)
		{
			return svs_get_smith_center(channel, trace, false);
		}

		/// <summary>
		/// Leveling tolerance is stored on the object that GetIPL returns for the channel. Trace,
		/// marker and port are ignored.
		/// </summary>
		public void svs_setPULSEPOINTTOLERANCE(int channel, int trace, int marker, int port, int reg, float value)
		{
			GetIPL(channel).PerPointLevelingTolerance = value;
		}

		public float svs_getPULSEPOINTTOLERANCE(int channel, int trace, int marker, int port, int reg)
		{
			return GetIPL(channel).PerPointLevelingTolerance;
		}

		/// <summary>
		/// A single hold power on mts, shared by every channel.
		/// </summary>
		public void svs_setHOLDPOW(int channel, int trace, int marker, int port, int reg, float value)
		{
			mts.HoldSetup.HoldCondition.HoldPower = value;
		}

		public float svs_getHOLDPOW(int channel, int trace, int marker, int port, int reg)
		{
			return mts.HoldSetup.HoldCondition.HoldPower;
		}

		/// <summary>
		/// Writes through the LowerResolution scale parameter and reads Scaling.LowerResolution
		/// back directly.
		/// </summary>
		public void svs_setDISPLAYSCALE2(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_set_scaleparameter(channel, trace, MTEnum.ScaleParam.LowerResolution, value);
		}

		public float svs_getDISPLAYSCALE2(int channel, int trace, int marker, int port, int reg)
		{
			return svs_traceptr(channel, trace).Scaling.LowerResolution;
		}

		/// <summary>
		/// Same write and read pattern as the pair above, using LowerRefValue and
		/// LowerReferenceValue.
		/// </summary>
		public void svs_setDISPLAYOFFSET2(int channel, int trace, int marker, int port, int reg, float value)
		{
			svs_set_scaleparameter(channel, trace, MTEnum.ScaleParam.LowerRefValue, value);
		}

		public float svs_getDISPLAYOFFSET2(int channel, int trace, int marker, int port, int reg)
		{
			return svs_traceptr(channel, trace).Scaling.LowerReferenceValue;
		}

		/// <summary>
		/// The frequency-based sweep is cast to ISegmentedSweep, which throws if it does not
		/// implement that interface. trace carries a one-based segment number and port a one-based
		/// port, so trace 2 with port 1 addresses Segments[1] and PortNumberEnum value 0.
		/// </summary>
		public void svs_setFSEGMNNPOWER(int channel, int trace, int marker, int port, int reg, float value)
		{
			((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[trace - 1].PowerCollections[(MTEnum.PortNumberEnum)(port - 1)].SrcPower = value;
		}

		public float svs_getFSEGMNNPOWER(int channel, int trace, int marker, int port, int reg)
		{
			return ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[trace - 1].PowerCollections[(MTEnum.PortNumberEnum)(port - 1)].SrcPower;
		}

		/// <summary>
		/// Same segment and port indexing as above, but it writes SrcPowerAbove54G, which is stored
		/// separately from SrcPower.
		/// </summary>
		public void svs_setFSEGMNNMBBPOWER(int channel, int trace, int marker, int port, int reg, float value)
		{
			((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[trace - 1].PowerCollections[(MTEnum.PortNumberEnum)(port - 1)].SrcPowerAbove54G = value;
		}

		public float svs_getFSEGMNNMBBPOWER(int channel, int trace, int marker, int port, int reg)
		{
			return ((ISegmentedSweep)svs_freqbasedptr(channel)).Segments[trace - 1].PowerCollections[(MTEnum.PortNumberEnum)(port - 1)].SrcPowerAbove54G;
		}

		/// <summary>
		/// Same indexing as the frequency-based pair, but the sweep comes from svs_indexbasedptr,
		/// so the two sweeps keep their own segment powers.
		/// </summary>
		public void svs_setISEGMNNPOWER(int channel, int trace, int marker, int port, int reg, float value)
		{
			((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[trace - 1].PowerCollections[(MTEnum.PortNumberEnum)(port - 1)].SrcPower = value;
		}

		public float svs_getISEGMNNPOWER(int channel, int trace, int marker, int port, int reg)
		{
			return ((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[trace - 1].PowerCollections[(MTEnum.PortNumberEnum)(port - 1)].SrcPower;
		}

		/// <summary>
		/// The index-based counterpart of the MBB segment setter, with the same shift: trace 1 and
		/// port 1 address Segments[0] and PortNumberEnum value 0.
		/// </summary>
		public void svs_setISEGMNNMBBPOWER(int channel, int trace, int marker, int port, int reg, float value)
		{
			((ISegmentedSweep)svs_indexbasedptr(channel)).Segments[trace - 1].PowerCollections[(MTEnum.PortNumberEnum)(port - 1)].SrcPowerAbove54G = value;
		}
	}
}
