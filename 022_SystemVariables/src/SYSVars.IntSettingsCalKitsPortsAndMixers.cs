/*
 * Exposes integer-valued settings as get/set pairs. The settings cover calibrator kits and port
 * loads, limit lines, hold functions, mixed-mode port maps, SnP port assignments, mixer ports and
 * assorted shared instrument state. Every setter takes channel, trace, marker, port, reg and
 * value, and every getter takes the same list minus value, so any setting is reached through one
 * argument shape. Each method uses only the slots it needs and ignores the rest. Enum-typed
 * settings cross this boundary as plain ints: setters cast the int to the enum and getters cast it
 * back, with no range check in between. State is reached through the svs_rfcalibratorptr,
 * svs_channelptr and svs_traceptr lookups, the shared mts object, or other svs_ helpers.
 */
using System;


using AC_MiddleTierPublic;

namespace SystemVariables
{
	public partial class SYSVars
	{
		/// <summary>
		/// Casting an int to the SOLX waveguide kit enum accepts any int, including values with no
		/// named member, so an unknown kit id reaches the calibrator unchanged. The SSLT, SSST and
		/// microstrip kit setters below behave the same way. In an unchecked context the (short)
		/// cast on channel keeps only the low 16 bits, so 65537 would address channel 1.
		/// </summary>
		public void svs_setRFCSOLXWGKITID(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_rfcalibratorptr((short)channel).SolxParams.WaveGuideKitId = (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId)(value);
		}

		public int svs_getRFCSOLXWGKITID(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_rfcalibratorptr((short)channel).SolxParams.WaveGuideKitId;
			return (int)reg2;
		}

		/// <summary>
		/// SSLT and SSST kit ids follow the SOLX pattern, each stored on its own parameter set of
		/// the channel's calibrator.
		/// </summary>
		public void svs_setRFCSSLTWGKITID(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_rfcalibratorptr((short)channel).SSLTParams.WaveGuideKitId = (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTWaveGuideKitId)(value);
		}

		public int svs_getRFCSSLTWGKITID(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_rfcalibratorptr((short)channel).SSLTParams.WaveGuideKitId;
			return (int)reg2;
		}

		public void svs_setRFCSSSTWGKITID(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_rfcalibratorptr((short)channel).SSSTParams.WaveGuideKitId = (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTWaveGuideKitId)(value);
		}

		public int svs_getRFCSSSTWGKITID(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_rfcalibratorptr((short)channel).SSSTParams.WaveGuideKitId;
			return (int)reg2;
		}

		/// <summary>
		/// The microstrip kit id sits on the calibrator itself rather than on one of the SOLX, SSLT
		/// or SSST parameter sets.
		/// </summary>
		public void svs_setRFCMICROSTRIPID(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_rfcalibratorptr((short)channel).MicrostripKitId = (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId)(value);
		}

		public int svs_getRFCMICROSTRIPID(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_rfcalibratorptr((short)channel).MicrostripKitId;
			return (int)reg2;
		}

		/// <summary>
		/// Microstrip connector type is keyed by both channel and port, so it goes through a helper
		/// instead of being written directly on the calibrator like the kit id.
		/// </summary>
		public void svs_setRFCMICROCONN(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_set_microstrip_connectortype(channel, port, value);
		}

		public int svs_getRFCMICROCONN(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_get_microstrip_connectortype(channel, port);
			return (int)reg2;
		}

		/// <summary>
		/// The general waveguide kit is set through svs_set_waveguidekit_type with only the
		/// channel. The SOLX, SSLT and SSST variants above instead write a kit id field on their
		/// own parameter set.
		/// </summary>
		public void svs_setRFCWGKITID(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_set_waveguidekit_type(channel, value);
		}

		public int svs_getRFCWGKITID(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_get_waveguidekit_type(channel);
			return (int)reg2;
		}

		/// <summary>
		/// Returns the shared svs_LowerLimitDisplayStatus field, so channel and trace have no
		/// effect; the upper-limit status below works the same way.
		/// </summary>
		public int svs_getLOWERLIMDISPSTATUS(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_LowerLimitDisplayStatus;
			return (int)reg2;
		}

		public int svs_getUPPERLIMDISPSTATUS(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_UpperLimitDisplayStatus;
			return (int)reg2;
		}

		/// <summary>
		/// reg is forwarded as a third key beside channel and trace. The getter queries
		/// svs_query_simplelimit with the same three, so a set and a later get must use matching
		/// channel, trace and reg.
		/// </summary>
		public void svs_setTURNSIMPLELIMIT(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_turn_simplelimit(channel, trace, reg, value);
		}

		public int svs_getTURNSIMPLELIMIT(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_query_simplelimit(channel, trace, reg);
			return (int)reg2;
		}

		/// <summary>
		/// Same keying as TURNSIMPLELIMIT, but routed to the second pair of helpers,
		/// svs_turn_simplelimit2 and svs_query_simplelimit2.
		/// </summary>
		public void svs_setTURNSIMPLELIMIT2(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_turn_simplelimit2(channel, trace, reg, value);
		}

		public int svs_getTURNSIMPLELIMIT2(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_query_simplelimit2(channel, trace, reg);
			return (int)reg2;
		}

		/// <summary>
		/// Returns the result of svs_sqmcal converted to int; none of the arguments is used.
		/// </summary>
		public int svs_getSQMCAL(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_sqmcal();
			return (int)reg2;
		}

		/// <summary>
		/// The argument slots are reused here. channel is reinterpreted as a HardwareCalBand and
		/// trace as a PowerMeterChannel, so a caller passes those enum values in place of real
		/// channel and trace numbers.
		/// </summary>
		public int svs_getSRCLOC(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = ((int)(svs_srclocal((MTEnum.HardwareCalBand)channel, (MTEnum.PowerMeterChannel)trace)));
			return (int)reg2;
		}

		/// <summary>
		/// Only trace is used, reinterpreted as a PowerMeterChannel; channel is ignored.
		/// </summary>
		public int svs_getBBLOC(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = ((int)(svs_bblocal((MTEnum.PowerMeterChannel)trace)));
			return (int)reg2;
		}

		/// <summary>
		/// The setter goes through svs_setchanholdfunc, while the getter reads Hold.Function on the
		/// channel object directly.
		/// </summary>
		public void svs_setCHANHOLDFUNC(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_setchanholdfunc(channel, (MTEnum.HoldFunctionEnum)value);
		}

		public int svs_getCHANHOLDFUNC(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).Hold.Function;
			return (int)reg2;
		}

		public void svs_setALLCHANHOLDFUNC(int channel, int trace, int marker, int port, int reg, int value) // value HoldFunctionEnum
		{
			svs_setallchanholdfunc((MTEnum.HoldFunctionEnum)value);
		}

		/// <summary>
		/// Reads the instrument-wide mts.HoldSetup.Function rather than any one channel, so the
		/// channel argument has no effect.
		/// </summary>
		public int svs_getALLCHANHOLDFUNC(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)mts.HoldSetup.Function;
			return (int)reg2;
		}

		/// <summary>
		/// The mode is applied through SetTroubleshootingMode rather than by assigning a property;
		/// the getter reads TroubleshootingMode back.
		/// </summary>
		public void svs_setTROUBLESHOOT(int channel, int trace, int marker, int port, int reg, int value)
		{
			mts.Diagnostics.TroubleShooting.SetTroubleshootingMode((MTEnum.TroubleShootingMode)(value));
		}

		public int svs_getTROUBLESHOOT(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)mts.Diagnostics.TroubleShooting.TroubleshootingMode;
			return (int)reg2;
		}

		/// <summary>
		/// Ports are 1-based here: port 1 becomes PortNumberEnum value 0 before indexing
		/// PortConnectors, so port 0 would produce -1 as the key.
		/// </summary>
		public void svs_setLOADSOLT(int channel, int trace, int marker, int port, int reg, int value) // value svsSLIDINGLOADSELECTION
		{
			svs_rfcalibratorptr((short)channel).SolxParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].LoadSelection = (MTEnum.LoadSelection)(value);
		}

		public int svs_getLOADSOLT(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; // svsSLIDINGLOADSELECTION reg2
			reg2 = (int)svs_rfcalibratorptr((short)channel).SolxParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].LoadSelection;
			return (int)reg2;
		}

		/// <summary>
		/// Uses the same 1-based port mapping as LOADSOLT, but indexes the port connectors of
		/// SSLTParams instead of SolxParams.
		/// </summary>
		public void svs_setLOADSSLT(int channel, int trace, int marker, int port, int reg, int value) // svsSLIDINGLOADSELECTION
		{
            svs_rfcalibratorptr((short)channel).SSLTParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].LoadSelection = (AC_MiddleTierPublic.MTEnum.LoadSelection)(value);
		}

		public int svs_getLOADSSLT(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_rfcalibratorptr((short)channel).SSLTParams.PortConnectors[(MTEnum.PortNumberEnum)(port - 1)].LoadSelection;
			return (int)reg2;
		}

		/// <summary>
		/// The port count comes from svs_numberports, and none of the arguments is used.
		/// </summary>
		public int svs_getPORTCOUNT(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_numberports();
			return (int)reg2;
		}

		public int svs_getUNSETTLED(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_unsettled;
			return (int)reg2;
		}

		/// <summary>
		/// The external test set address is a single instrument-wide GPIB setting, so only value is
		/// used.
		/// </summary>
		public void svs_setFOURPTSADDR(int channel, int trace, int marker, int port, int reg, int value)
		{
			mts.GpibSetup.ExternalTestSetAddress = (int)(value);
		}

		public int svs_getFOURPTSADDR(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = mts.GpibSetup.ExternalTestSetAddress;
			return (int)reg2;
		}
        
        /// <summary>
        /// Reflection type is stored per channel and port through svs_setreflectiontype, and the
        /// getter asks svs_getreflectiontype with the same pair.
        /// </summary>
        public void svs_setREFLECTYPE(int channel, int trace, int marker, int port, int reg, int value) // value SHORTOPENMEASTYPEENUM
		{
			svs_setreflectiontype(channel, port, value);
		}

		public int svs_getREFLECTYPE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; // SHORTOPENMEASTYPEENUM reg2
			reg2 = svs_getreflectiontype(channel, port);
			return (int)reg2;
		}

		public void svs_setONEPORTCAL(int channel, int trace, int marker, int port, int reg, int value) // value SHORTOPENMEASTYPEENUM
		{
			svs_set_reflectioncalandports((short)channel, port, value);
		}

		/// <summary>
		/// Only channel and value reach svs_set_fulloneportcal. Unlike ONEPORTCAL above, the port
		/// slot plays no part.
		/// </summary>
		public void svs_setUNARYONEPORTCAL(int channel, int trace, int marker, int port, int reg, int value) // value ONEPORTCALTYPEENUM
		{
			svs_set_fulloneportcal(channel, value);
		}

		/// <summary>
		/// TFRADD passes port and value to svs_addtfrcals, while TFRSETUP below passes only value
		/// to svs_settfrcal.
		/// </summary>
		public void svs_setTFRADD(int channel, int trace, int marker, int port, int reg, int value) // svsPORTNUMBERENUM
		{
			svs_addtfrcals((short)channel, port, value);
		}

		public void svs_setTFRSETUP(int channel, int trace, int marker, int port, int reg, int value) // value svsRFPATHSELECTION
		{
			svs_settfrcal((short)channel, value);
		}

		/// <summary>
		/// TWOPORTCALA passes channel, port and value, whereas TWOPORTCALB below passes only
		/// channel and value, so the port slot matters only for the A form.
		/// </summary>
		public void svs_setTWOPORTCALA(int channel, int trace, int marker, int port, int reg, int value) // svsREFLECTTYPEENUM2
		{
			svs_set_twoportcala((short)channel, port, value);
		}

		public void svs_setTWOPORTCALB(int channel, int trace, int marker, int port, int reg, int value) // svsREFLECTTYPEENUM2
		{
			svs_set_twoportcalb(channel, value);
		}

		/// <summary>
		/// The false flag separates ordinary port pairs from the hybrid pairs added by
		/// ADDHYBRIDPAIRS, which calls the same svs_addportpairs with true.
		/// </summary>
		public void svs_setADDPORTPAIRS(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_addportpairs((short)channel, value, false);
		}

		/// <summary>
		/// Mixed-mode type is set through SetType on the trace's MixedMode object rather than by
		/// assigning Type; the getter reads Type back.
		/// </summary>
		public void svs_setBALANCEDDEV(int channel, int trace, int marker, int port, int reg, int value) // value svsMIXED_MODE_TRX
		{
			svs_traceptr((short)channel, (short)trace).MixedMode.SetType((MTEnum.MixedModeType)value);
		}

		public int svs_getBALANCEDDEV(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; // svsMIXED_MODE_TRX reg2
			reg2 = (int)svs_traceptr((short)channel, (short)trace).MixedMode.Type;
			return (int)reg2;
		}

		/// <summary>
		/// The marker slot carries the MixedModeType, and port, reg and value are forwarded
		/// untouched. The true flag separates this balanced map from MXPMAP, which calls the same
		/// helper with false.
		/// </summary>
		public void svs_setBALANCEMAP(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_set_logicalports_to_realports(channel, trace, true, (MTEnum.MixedModeType)(marker), port, reg, value);
		}

		/// <summary>
		/// port is cast to svsportmap and used as the lookup key. marker is again read as the
		/// MixedModeType, with the same true flag as the setter.
		/// </summary>
		public int svs_getBALANCEMAP(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_get_logicalports_to_realports(channel, trace, true, (MTEnum.MixedModeType)(marker), (svsportmap)port);
			return (int)reg2;
		}

		/// <summary>
		/// The setter assigns ResponseType directly. The getter instead goes through
		/// svs_query_mixedmode_parameter with marker as an extra key, so a read also depends on the
		/// marker passed.
		/// </summary>
		public void svs_setMIXEDPARAMDEF(int channel, int trace, int marker, int port, int reg, int value) //	value svsMIXEDTYPE
		{
			svs_traceptr((short)channel, (short)trace).MixedMode.ResponseType = (MTEnum.MixedModeEnum)value;
		}

		public int svs_getMIXEDPARAMDEF(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_query_mixedmode_parameter((short)channel, (short)trace, (short)marker);
			return (int)reg2;
		}

		/// <summary>
		/// MFGC mixed-mode settings are reached by casting MixedModePortSettings to
		/// IMFGCMixedModePortSetting. If the object does not implement that interface, the explicit
		/// cast throws InvalidCastException. Otherwise the pair mirrors BALANCEDDEV.
		/// </summary>
		public void svs_setBALANCEDDEVMFGC(int channel, int trace, int marker, int port, int reg, int value) //value svsMIXED_MODE_MFGC
		{
			((IMFGCMixedModePortSetting)svs_traceptr((short)channel, (short)trace).MFGC.MixedModePortSettings).SetType((MTEnum.MixedModeType)value);
		}

		public int svs_getBALANCEDDEVMFGC(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; //svsMIXED_MODE_MFGC reg2
			reg2 = (int)((IMFGCMixedModePortSetting)svs_traceptr((short)channel, (short)trace).MFGC.MixedModePortSettings).Type;
			return (int)reg2;
		}

		/// <summary>
		/// The MFGC port-map helpers take no boolean flag, unlike the non-MFGC map; marker still
		/// carries the MixedModeType.
		/// </summary>
		public void svs_setBALANCEMAPMFGC(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_set_logicalports_to_realports_mfgc(channel, trace, (MTEnum.MixedModeType)(marker), port, reg, value);
		}

		public int svs_getBALANCEMAPMFGC(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_get_logicalports_to_realports_mfgc(channel, trace, (MTEnum.MixedModeType)(marker), (svsportmap)port);
			return (int)reg2;
		}

		public void svs_setMIXEDPARAMDEFMFGC(int channel, int trace, int marker, int port, int reg, int value) //value svsMIXEDTYPE_MFGC
		{
			((IMFGCMixedModePortSetting)svs_traceptr((short)channel, (short)trace).MFGC.MixedModePortSettings).ResponseType = (MTEnum.MixedModeEnum)value;
		}

		public int svs_getMIXEDPARAMDEFMFGC(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_query_mixedmode_parameter_mfgc((short)channel, (short)trace, (short)marker);
			return (int)reg2;
		}

		/// <summary>
		/// Each S1P, S2P and S3P assignment is one enum on the SnPSetups of the channel's
		/// CurrentApplication. These accessors therefore act on whichever application object is
		/// current when they run.
		/// </summary>
		public void svs_setS1PPORTASSIGN(int channel, int trace, int marker, int port, int reg, int value) //svsS1PPORT
		{
			svs_channelptr((short)channel).CurrentApplication.SnPSetups.S1PPort = (AC_MiddleTierPublic.MTEnum.S1PPortEnum)(value);
		}
		public int svs_getS1PPORTASSIGN(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; //svsS1PPORT reg2
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.SnPSetups.S1PPort;
			return (int)reg2;
		}

		public void svs_setS2PPORTSASSIGN(int channel, int trace, int marker, int port, int reg, int value) //value svsS2PPORTS
		{
			svs_channelptr((short)channel).CurrentApplication.SnPSetups.S2PPort = (AC_MiddleTierPublic.MTEnum.S2PPortEnum)(value);
		}

		public int svs_getS2PPORTSASSIGN(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; //svsS2PPORTS reg2
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.SnPSetups.S2PPort;
			return (int)reg2;
		}

		public void svs_setS3PPORTSASSIGN(int channel, int trace, int marker, int port, int reg, int value) //value svsS3PPORTS
		{
			svs_channelptr((short)channel).CurrentApplication.SnPSetups.S3PPort = (AC_MiddleTierPublic.MTEnum.S3PPortEnum)(value);
		}

		public int svs_getS3PPORTSASSIGN(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; //svsS3PPORTS reg2
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.SnPSetups.S3PPort;
			return (int)reg2;
		}

		public void svs_setSNPS3PPORT(int channel, int trace, int marker, int port, int reg, int value) // svsPORTNUMBERENUM
		{
			svs_set_s3pfileportassign(channel, trace, marker, port, reg);
		}
		public void svs_setSNPS4PPORTS(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_set_s4pfileportassign(channel, trace, marker, port, reg, value);
		}

		/// <summary>
		/// The SnP interpolation type lives beside the port assignments in the same SnPSetups
		/// object.
		/// </summary>
		public void svs_setSNPINTERPTYPE(int channel, int trace, int marker, int port, int reg, int value) // value svsINTERPTYPE
		{
			svs_channelptr((short)channel).CurrentApplication.SnPSetups.InterpolationType = (AC_MiddleTierPublic.MTEnum.SnPInterpolationType)(value);
		}
		public int svs_getSNPINTERPTYPE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; // svsINTERPTYPE reg2
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.SnPSetups.InterpolationType;
			return (int)reg2;
		}

		/// <summary>
		/// Uses the same logical-to-real port helpers as BALANCEMAP, selected with false instead of
		/// true. marker is the MixedModeType, and port, reg and value pass through.
		/// </summary>
		public void svs_setMXPMAP(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_set_logicalports_to_realports(channel, trace, false, (MTEnum.MixedModeType)(marker), port, reg, value);
		}

		public int svs_getMXPMAP(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_get_logicalports_to_realports(channel, trace, false, (MTEnum.MixedModeType)(marker), (svsportmap)port);
			return (int)reg2;
		}

		/// <summary>
		/// Only the flexible cal's input method is written here; FLEXSET hands the termination
		/// status to svs_set_flexterm separately.
		/// </summary>
		public void svs_setFLEXTYPE(int channel, int trace, int marker, int port, int reg, int value) // value svsFLEXCALMETHOD
		{
			svs_rfcalibratorptr((short)channel).FlexibleCal.InputMethod = (MTEnum.FlexCalMethodEnum)(value);
		}

		public void svs_setFLEXSET(int channel, int trace, int marker, int port, int reg, int value) // value svsFLEXTERMSTATUS
		{
			svs_set_flexterm(channel, value);
		}

		/// <summary>
		/// marker is cast to CalNum and used as the key into LRXSubSetCollections, and the result
		/// is that subset's PortSelection as an int.
		/// </summary>
		public int svs_getMEASDEVICEXLINE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; // svsMSMTLINES reg2
			reg2 = (int)svs_rfcalibratorptr((short)channel).LRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].PortSelection;
			return (int)reg2;
		}

		/// <summary>
		/// All five location slots are narrowed to short and passed with value to svs_setparameter,
		/// and each keeps only its low 16 bits.
		/// </summary>
		public void svs_setSETUPPARAM(int channel, int trace, int marker, int port, int reg, int value)
		{
            svs_setparameter((short)channel, (short)trace, (short)marker, (short)port, (short)reg, value);
		}

		/// <summary>
		/// Each read calls svs_do_lincal and returns its result converted to int.
		/// </summary>
		public int svs_getDOLINCAL(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_do_lincal();
			return (int)reg2; 
		}

		/// <summary>
		/// trace selects which element svs_getlincalelement returns.
		/// </summary>
		public int svs_getLINCALPTS(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_getlincalelement(trace);
			return reg2;
		}

		/// <summary>
		/// trace indexes gcpointfound directly with no offset, so trace 0 is the first entry,
		/// unlike the 1-based USERPARM accessors.
		/// </summary>
		public int svs_getGCPOINTFOUND(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = gcpointfound[trace];
			return (int)reg2;
		}

		/// <summary>
		/// SkipPoints is one shared gpibData value, and all location arguments are ignored.
		/// </summary>
		public void svs_setPOINTSTOSKIP(int channel, int trace, int marker, int port, int reg, int value)
		{
            mts.gpibData.SkipPoints = (value);
		}

		public int svs_getPOINTSTOSKIP(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = mts.gpibData.SkipPoints;
			return (int)reg2;
		}

		/// <summary>
		/// The setter goes through svs_set_refattenuator1. The getter reads port 1's RefAttenuator
		/// from svs_sysportptr(1), whatever port argument is given.
		/// </summary>
		public void svs_setATTEN_REF1(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_set_refattenuator1(value);
		}
		
		public int svs_getATTEN_REF1(int channel, int trace, int marker, int port, int reg)
		{
			return (int)svs_sysportptr(1).Attenuation.RefAttenuator;
		}

		/// <summary>
		/// Only value is used, as the argument to svs_update_l3_powers.
		/// </summary>
		public void svs_setATTEN2_REF1(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_update_l3_powers(value);
		}

		/// <summary>
		/// UserParmType is indexed with trace - 1, so trace 1 addresses slot 0 and trace 0 would
		/// give index -1. USERPARM2 uses the same mapping on UserParmType2.
		/// </summary>
		public void svs_setUSERPARM(int channel, int trace, int marker, int port, int reg, int value)
		{
			mts.gpibData.UserParmType[trace - 1] = value;
		}

		public int svs_getUSERPARM(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = mts.gpibData.UserParmType[trace - 1];
			return (int)reg2;
		}
		public void svs_setUSERPARM2(int channel, int trace, int marker, int port, int reg, int value)
		{
			mts.gpibData.UserParmType2[trace - 1] = value;
		}

		public int svs_getUSERPARM2(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = mts.gpibData.UserParmType2[trace - 1];
			return (int)reg2;
		}

		/// <summary>
		/// The three maximize pairs differ only in scope. Window state takes no location, channel
		/// state takes channel, and trace state takes channel and trace.
		/// </summary>
		public void svs_setMAXIMIZEWINDOW(int channel, int trace, int marker, int port, int reg, int value) // 0 == restore, 1 == maximize
		{
			svs_set_windowmaxstate(value);
		}
		public int svs_getMAXIMIZEWINDOW(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_get_windowmaxstate();
			return reg2;
		}

		public void svs_setMAXIMIZECHANNEL(int channel, int trace, int marker, int port, int reg, int value) // 0 == restore, 1 == maximize
		{
			svs_set_channelmaxstate(channel, value);
		}

		public int svs_getMAXIMIZECHANNEL(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_get_channelmaxstate(channel);
			return reg2;
		}

		public void svs_setMAXIMIZETRACE(int channel, int trace, int marker, int port, int reg, int value) // 0 == restore, 1 == maximize
		{
			svs_set_tracemaxstate(channel, trace, value);
		}

		public int svs_getMAXIMIZETRACE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_get_tracemaxstate(channel, trace);
			return reg2;
		}

		/// <summary>
		/// The singleton reflect type is one setting on LRXSubSetCollections.SingletonSetup, not a
		/// per-CalNum subset value as in MEASDEVICEXLINE.
		/// </summary>
		public void svs_setLRLSINGREFL(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_rfcalibratorptr((short)channel).LRXParams.LRXSubSetCollections.SingletonSetup.ReflectType = (AC_MiddleTierPublic.MTEnum.LRXSingletonReflectType)value;
		}

		public int svs_getLRLSINGREFL(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_rfcalibratorptr((short)channel).LRXParams.LRXSubSetCollections.SingletonSetup.ReflectType;
			return (int)reg2;
		}

		/// <summary>
		/// RETRACE and RFLVLDIP both write the same mts.RFLevelDip. RETRACE reads it back through
		/// svs_GetRFLevelDip, while RFLVLDIP's getter casts the property directly.
		/// </summary>
		public void svs_setRETRACE(int channel, int trace, int marker, int port, int reg, int value)
		{
			mts.RFLevelDip = (AC_MiddleTierPublic.MTEnum.RFLevelDip)value;
		}

		public int svs_getRETRACE(int channel, int trace, int marker, int port, int reg)
		{
			return svs_GetRFLevelDip();
		}

		public void svs_setRFLVLDIP(int channel, int trace, int marker, int port, int reg, int value)
		{
			mts.RFLevelDip = (AC_MiddleTierPublic.MTEnum.RFLevelDip)value;
		}

		public int svs_getRFLVLDIP(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)mts.RFLevelDip;
			return (int)reg2;
		}

		/// <summary>
		/// closestIndex is plain shared storage: the set and get pair write and read the same
		/// gpibData field.
		/// </summary>
		public void svs_setCLOSESTINDEX(int channel, int trace, int marker, int port, int reg, int value)
		{
			mts.gpibData.closestIndex = value;
		}

		public int svs_getCLOSESTINDEX(int channel, int trace, int marker, int port, int reg)
		{
			return mts.gpibData.closestIndex;
		}

		/// <summary>
		/// Returns the number of items in the coeffET21 collection on gpibData; every location
		/// argument is ignored.
		/// </summary>
		public int svs_getET21COUNT(int channel, int trace, int marker, int port, int reg)
		{
			return mts.gpibData.coeffET21.Count;
		}

		public void svs_setREASSIGNS4PPORT(int channel, int trace, int marker, int port, int reg, int value)  // svsPORTMAPENUM
		{
			svs_set_s4pportassign(channel, trace, marker, port, reg, value);
		}

        public void svs_setSENDIGNOREITEM(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_send_ignoreitem(channel, trace, marker);
        }

		public void svs_setADDHYBRIDPAIRS(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_addportpairs((short)channel, value, true);
		}

		/// <summary>
		/// port is cast straight to TransmissionPort with no -1 offset, unlike the load-selection
		/// accessors, so the numbering follows that enum's values.
		/// </summary>
		public void svs_setHYBRIDLSELECTION(int channel, int trace, int marker, int port, int reg, int value) // svsPORTLINESELECTION
		{
			svs_rfcalibratorptr((short)channel).HybridCal.HybridCalTransmissionPorts[(MTEnum.TransmissionPort)port].LineSelection = (MTEnum.LineSelection)value;
		}

		public int svs_getHYBRIDLSELECTION(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; // svsPORTLINESELECTION reg2
			reg2 = (int)svs_rfcalibratorptr((short)channel).HybridCal.HybridCalTransmissionPorts[(MTEnum.TransmissionPort)port].LineSelection;
			return (int)reg2;
		}

		/// <summary>
		/// Impedance transformation is reached through svs_appaccessptr(channel), which takes
		/// channel as an int without the short narrowing used elsewhere.
		/// </summary>
		public void svs_setTRANSFORMTYPE(int channel, int trace, int marker, int port, int reg, int value) // value svsIMPEDANCETRANSFORMTYPE
		{
			svs_appaccessptr(channel).ImpedanceTransformation.Type = (AC_MiddleTierPublic.MTEnum.ImpedanceTransformationSelectByType)value;
		}

		public int svs_getTRANSFORMTYPE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; // svsIMPEDANCETRANSFORMTYPE reg2
			reg2 = (int)svs_appaccessptr(channel).ImpedanceTransformation.Type;
			return (int)reg2;
		}

		/// <summary>
		/// The order is written through svs_SetRPGrpDelayOrder but read back from
		/// GroupDelayPriority on the current application. POSTPROCESSORDER follows the same split
		/// with PostProcessingPriority.
		/// </summary>
		public void svs_setGROUPDELAYORDER(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_SetRPGrpDelayOrder(channel, value);
		}

        public int svs_getGROUPDELAYORDER(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.GroupDelayPriority;
			return (int)reg2;
		}

		public void svs_setPOSTPROCESSORDER(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_SetRPPostProcOrder(channel, value);
		}

		public int svs_getPOSTPROCESSORDER(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.PostProcessingPriority;
			return (int)reg2;
		}

		/// <summary>
		/// svs_actuateswitch receives value, and the getter reports the stored
		/// mts.gpibData.ACSwitches rather than querying a switch.
		/// </summary>
		public void svs_setSETACSWITCH(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_actuateswitch(value);
		}

		public int svs_getSETACSWITCH(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = mts.gpibData.ACSwitches;
			return (int)reg2;
		}

		/// <summary>
		/// Each mixer accessor below maps one int to an enum on the channel's
		/// CurrentApplication.MixerSetup. The settings are the display x-axis, the conversion
		/// selection, and a port and a mixer mode for each of the IF, LO and RF signals. None of
		/// them checks the int against the enum's members.
		/// </summary>
		public void svs_setDISPXAXIS(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).CurrentApplication.MixerSetup.DisplayXAxis = (AC_MiddleTierPublic.MTEnum.XAxisDisplayEnum)value;
		}

		public int svs_getDISPXAXIS(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.MixerSetup.DisplayXAxis;
			return (int)reg2;
		}
		
        public void svs_setMIXCONVSEL(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).CurrentApplication.MixerSetup.ConversionSel = (AC_MiddleTierPublic.MTEnum.MixerConversion)value;
		}
		public int svs_getMIXCONVSEL(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.MixerSetup.ConversionSel;
			return (int)reg2;
		}
		public void svs_setIFSIGPORT(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).CurrentApplication.MixerSetup.IFSignal.Port = (AC_MiddleTierPublic.MTEnum.MixerPortSelection)value;
		}
		public int svs_getIFSIGPORT(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.MixerSetup.IFSignal.Port;
			return (int)reg2;
		}
		public void svs_setLOSIGPORT(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).CurrentApplication.MixerSetup.LOSignal.Port = (AC_MiddleTierPublic.MTEnum.MixerPortSelection)value;
		}
		public int svs_getLOSIGPORT(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.MixerSetup.LOSignal.Port;
			return (int)reg2;
		}
		public void svs_setRFSIGPORT(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).CurrentApplication.MixerSetup.RFSignal.Port = (AC_MiddleTierPublic.MTEnum.MixerPortSelection)value;
		}
		public int svs_getRFSIGPORT(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.MixerSetup.RFSignal.Port;
			return (int)reg2;
		}
		public void svs_setIFMIXMODE(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).CurrentApplication.MixerSetup.IFSignal.MixerMode = (AC_MiddleTierPublic.MTEnum.MixerMode)value;
		}
		public int svs_getIFMIXMODE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.MixerSetup.IFSignal.MixerMode;
			return (int)reg2;
		}
		public void svs_setLOMIXMODE(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).CurrentApplication.MixerSetup.LOSignal.MixerMode = (AC_MiddleTierPublic.MTEnum.MixerMode)value;
		}
		public int svs_getLOMIXMODE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.MixerSetup.LOSignal.MixerMode;
			return (int)reg2;
		}
		public void svs_setRFMIXMODE(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).CurrentApplication.MixerSetup.RFSignal.MixerMode = (AC_MiddleTierPublic.MTEnum.MixerMode)value;
		}
		public int svs_getRFMIXMODE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = (int)svs_channelptr((short)channel).CurrentApplication.MixerSetup.RFSignal.MixerMode;
			return (int)reg2;
		}

		/// <summary>
		/// ColorScheme is stored as a raw int on gpibData, with no enum cast.
		/// </summary>
		public void svs_setCOLORSCHEME(int channel, int trace, int marker, int port, int reg, int value)
		{
            mts.gpibData.ColorScheme = value;
		}

		public int svs_getCOLORSCHEME(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = mts.gpibData.ColorScheme;
			return (int)reg2;
		}

		/// <summary>
		/// Always targets the INT0 entry of LoCals and its high-band cal setup, so no argument
		/// other than value affects the result.
		/// </summary>
		public void svs_setLOCHREVNUM(int channel, int trace, int marker, int port, int reg, int value)
		{
			mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.INT0].HighBandCalSetup.RevNumber = value;
		}

		public int svs_getLOCHREVNUM(int channel, int trace, int marker, int port, int reg)
		{
			return mts.Diagnostics.HardwareCal.LoCals[MTEnum.IntSrcEnum.INT0].HighBandCalSetup.RevNumber;
		}

		/// <summary>
		/// Memory usage is converted to int from whatever type svs_get_kbmemusage returns.
		/// </summary>
		public int svs_getGETMEMUSEAGE(int channel, int trace, int marker, int port, int reg)
		{
			return (int)svs_get_kbmemusage();
		}
        
		/// <summary>
		/// The limit line is chosen by svs_limlineidx(channel, trace). LIMNLINETESTTYPE below
		/// instead indexes LimitCollection with marker - 1, so marker 1 is the first line. Here
		/// channel and trace are passed as int, without the short casts.
		/// </summary>
		public void svs_setLIMLINETESTTYPE(int channel, int trace, int marker, int port, int reg, int value) // value svsLIMITTYPEENUM
		{
			svs_traceptr(channel, trace).LimitController.LimitCollection[svs_limlineidx(channel, trace)].TestType = (MTEnum.LimitTestType)value;
		}

		public int svs_getLIMLINETESTTYPE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; // svsLIMITTYPEENUM reg2
			reg2 = (int)svs_traceptr(channel, trace).LimitController.LimitCollection[svs_limlineidx(channel, trace)].TestType;
			return (int)reg2;
		}

		public void svs_setLIMNLINETESTTYPE(int channel, int trace, int marker, int port, int reg, int value) // value svsLIMITTYPEENUM
		{
			svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].TestType = (MTEnum.LimitTestType)(value);
		}

		public int svs_getLIMNLINETESTTYPE(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0; // svsLIMITTYPEENUM reg2
			reg2 = (int)svs_traceptr(channel, trace).LimitController.LimitCollection[marker - 1].TestType;
			return (int)reg2;
		}

		/// <summary>
		/// RFMult and RFDiv are stored as plain ints on the channel's modular setup, with no
		/// conversion between the argument and the field.
		/// </summary>
		public void svs_setTS3739RFMULT(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).TransmisionReflection.ModularSetup.RFMult = value;
		}

		public int svs_getTS3739RFMULT(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_channelptr((short)channel).TransmisionReflection.ModularSetup.RFMult;
			return (int)reg2;
		}

		public void svs_setTS3739RFDIV(int channel, int trace, int marker, int port, int reg, int value)
		{
			svs_channelptr((short)channel).TransmisionReflection.ModularSetup.RFDiv = value;
		}

		public int svs_getTS3739RFDIV(int channel, int trace, int marker, int port, int reg)
		{
			int reg2 = 0;
			reg2 = svs_channelptr((short)channel).TransmisionReflection.ModularSetup.RFDiv;
			return (int)reg2;
		}
	}
}
