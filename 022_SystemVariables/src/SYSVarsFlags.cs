/*
 * Exposes boolean instrument settings as matched set and get accessors, all sharing one signature
 * of channel, trace, marker, port and reg, with a trailing bool for setters. Most accessors
 * resolve a target object through a lookup helper such as svs_channelptr, svs_traceptr,
 * svs_markerptr, svs_rfcalibratorptr or svs_soltportpairptr, then read or write one property on
 * it. Others work on objects reached from mts, so the index arguments do not select what they
 * touch. Several setters delegate to a helper while their getter reads a property directly, so a
 * set and a get can take different paths to the same state. Each accessor reads only the indices
 * its own path needs and ignores the rest.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Windows;


namespace SystemVariables
{
    public partial class SYSVars
    {
        #region Flags

        /// <summary>
        /// Writes the flag on whatever object svs_channelptr returns for channel. The trace,
        /// marker, port and reg arguments do not affect the result; any values may be passed.
        /// </summary>
        public void svs_setTMSCOHERENCE(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).TMSCoherence = value; }
        public bool svs_getTMSCOHERENCE(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).TMSCoherence; return d; }
        /// <summary>
        /// The spur check, common offset and phase sync flags all sit on the InternalSrcControl of
        /// the resolved channel. Each setter writes the property directly, and each getter reads
        /// that same property back, with no helper in between.
        /// </summary>
        public void svs_setSPURAVOIDSTATE(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).InternalSrcControl.SpurCheckEnabled = value; }
        public bool svs_getSPURAVOIDSTATE(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).InternalSrcControl.SpurCheckEnabled; return d; }
        public void svs_setCOMMOFFSETSTATE(int channel, int trace, int marker, int port, int reg, bool value)  //14-Oct-2004
        { svs_channelptr(channel).InternalSrcControl.CommonOffsetEnabled= value; }
        public bool svs_getCOMMOFFSETSTATE(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).InternalSrcControl.CommonOffsetEnabled; return d; }
        public void svs_setPHASESYNCSTATE(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).InternalSrcControl.PhaseSyncEnabled = value; }
        public bool svs_getPHASESYNCSTATE(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).InternalSrcControl.PhaseSyncEnabled; return d; }
        /// <summary>
        /// Reached through the channel's TransmisionReflection.TrueModeStimulus chain; the property
        /// name spelling here must match the middle tier exactly for this to compile.
        /// </summary>
        public void svs_setTMSPHASWSWEEPSTATE(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.PhaseSweepState = value; }
        public bool svs_getTMSPHASWSWEEPSTATE(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.PhaseSweepState; return d; }
        /// <summary>
        /// Sets CW mode on the channel's linear frequency sweep. svs_setFSEGCWMODE sets a CwMode
        /// flag on a single sweep segment instead, so the two are separate settings.
        /// </summary>
        public void svs_setCWMODEONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn = value; }
        public bool svs_getCWMODEONOFF(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.CwMode.IsCwOn; return d; }
        /// <summary>
        /// Averaging is held on the channel's current application object; trace and marker do not
        /// select a narrower scope.
        /// </summary>
        public void svs_setAVERAGINGONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).CurrentApplication.Averaging.AveragingIsOn = value; }
        public bool svs_getAVERAGINGONOFF(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).CurrentApplication.Averaging.AveragingIsOn; return d; }
        /// <summary>
        /// Unlike plain averaging, segmented sweep averaging is delegated to
        /// svs_setSegSweepAveraging and svs_getSegSweepAveraging, which take only the channel. Any
        /// rules about segmented sweeps live in those helpers, not here.
        /// </summary>
        public void svs_setSEGAVERAGINGONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_setSegSweepAveraging(channel, value); }
        public bool svs_getSEGAVERAGINGONOFF(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_getSegSweepAveraging(channel); return d; }
        /// <summary>
        /// Smoothing is stored per trace: svs_traceptr uses both channel and trace, so changing
        /// trace changes which object is written.
        /// </summary>
        public void svs_setSMOOTHINGONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_traceptr(channel,trace).Smoothing.IsOn = value; }
        public bool svs_getSMOOTHINGONOFF(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_traceptr(channel, trace).Smoothing.IsOn; return d; }
        /// <summary>
        /// The setter hands value to svs_setmarker_active, but the getter reads IsOn straight from
        /// svs_markerptr. Anything extra the helper does on set has no counterpart on get.
        /// </summary>
        public void svs_setMARKERONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_setmarker_active(channel, trace, marker, value); }
        public bool svs_getMARKERONOFF(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_markerptr(channel, trace, marker).IsOn; return d; }
        public void svs_setMARKERACTIVEONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_setmarker_active(channel, trace, marker, true); }
        /// <summary>
        /// Reads IsActive, which is a separate property from the IsOn flag returned by
        /// svs_getMARKERONOFF.
        /// </summary>
        public bool svs_getMARKERACTIVEONOFF(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_markerptr(channel, trace, marker).IsActive; return d; }
        /// <summary>
        /// The marker display flag lives on the channel's Markers collection rather than on one
        /// marker, so the marker index has no effect; one call affects the display for the whole
        /// channel.
        /// </summary>
        public void svs_setMARKDISPLAY(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).CurrentApplication.Markers.DisplayMarkerAndReadout = value; }   

        public bool svs_getMARKDISPLAY(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).CurrentApplication.Markers.DisplayMarkerAndReadout; return d; }
        
        /// <summary>
        /// Both the data calculation error flag and frequency blanking are properties of mts
        /// itself, so every channel index reads and writes the same value.
        /// </summary>
        public void svs_setIGNOREDATACALC(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.IgnoreDataCalcErrors = value; }
        public bool svs_getIGNOREDATACALC(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.IgnoreDataCalcErrors; return d; }
        public void svs_setFREQBLANKINGONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.IsBlankFrequency = value; }
        public bool svs_getFREQBLANKINGONOFF(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.IsBlankFrequency; return d; }
        /// <summary>
        /// Sets the X axis label flag on one channel only. svs_setALLONOFFXAXISLABEL instead pushes
        /// a value to every channel through the channel collection, after which this per channel
        /// getter reports that value for any channel.
        /// </summary>
        public void svs_setDISPXAXISLABEL(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).AnnotationXAxisIsOn = value; }
        public bool svs_getDISPXAXISLABEL(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).AnnotationXAxisIsOn; return d; }
        /// <summary>
        /// Calls SetAllXAxisLabelDisplay on mts.ChannelCollection, ignoring the channel argument
        /// entirely.
        /// </summary>
        public void svs_setALLONOFFXAXISLABEL(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.ChannelCollection.SetAllXAxisLabelDisplay(value);}
        /// <summary>
        /// DoTiming is global on mts and independent of channel.
        /// </summary>
        public void svs_setDOTIMING(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.DoTiming = value; }
        public bool svs_getDOTIMING(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.DoTiming; return d; }
        /// <summary>
        /// Multiple source on/off goes through the receiver status helpers with the MULTIPLESOURCE
        /// config type, so set and get both use the svs_setrcvrstatus and svs_reportrcvrstatus pair
        /// rather than a direct property.
        /// </summary>
        public void svs_setMSCON(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_setrcvrstatus(channel, MTEnum.AppConfigType.MULTIPLESOURCE, value); }
        public bool svs_getMSCON(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_reportrcvrstatus(channel, MTEnum.AppConfigType.MULTIPLESOURCE); return d; }
        /// <summary>
        /// Read only: reports IsInDefineMode from the channel's MultipleSource object; no setter
        /// for this flag is defined here.
        /// </summary>
        public bool svs_getMSCDEFQY(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).CurrentApplication.MultipleSource.IsInDefineMode; return d; }
        /// <summary>
        /// svs_mseqn is resolved from channel, trace, marker and port together, making this pair
        /// the only flag here that depends on four index arguments; all four must match between set
        /// and get to reach the same CwFlag.
        /// </summary>
        public void svs_setEQNCW(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_mseqn(channel, trace, marker, port).CwFlag = value; }
        public bool svs_getEQNCW(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_mseqn(channel, trace, marker, port).CwFlag; return d; }
        /// <summary>
        /// Read only: reports whether the trace resolved by channel and trace has a memory trace
        /// available.
        /// </summary>
        public bool svs_getMEMAVAIL(int channel, int trace, int marker, int port, int reg)
        {
             bool d = svs_traceptr(channel, trace).MemoryTraceAvailable ;
              return d;
        }
        /// <summary>
        /// Bias tee, RF hold and auto DUT flags all share the single HoldSetup.HoldCondition object
        /// on mts, so they are instrument wide rather than per channel.
        /// </summary>
        public void svs_setBIASTEE(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.HoldSetup.HoldCondition.BiasTee = value; }
        public bool svs_getBIASTEE(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.HoldSetup.HoldCondition.BiasTee; return d; }
        public void svs_setRFHOLD(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.HoldSetup.HoldCondition.RF = value; }
        public bool svs_getRFHOLD(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.HoldSetup.HoldCondition.RF; return d; }
        public void svs_setAUTODUT(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.HoldSetup.HoldCondition.DutAut = value; }
        public bool svs_getAUTODUT(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.HoldSetup.HoldCondition.DutAut; return d; }
        /// <summary>
        /// Writes the secondary match correction flag on the channel's RF calibrator. The getter
        /// reads the same property, so a set is visible immediately through svs_getCALENHANCE.
        /// </summary>
        public void svs_setCALENHANCE(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_rfcalibratorptr(channel).IsSecondaryMatchCorrectionEnabled = value; }
        public bool svs_getCALENHANCE(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_rfcalibratorptr(channel).IsSecondaryMatchCorrectionEnabled; return d; }
        /// <summary>
        /// Read only: returns CalExist, a separate property from the CalStatus that
        /// svs_getRFCORRECTION returns, so these two queries can disagree.
        /// </summary>
        public bool svs_getCALGOOD(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_rfcalibratorptr(channel).CalExist; return d; }
        /// <summary>
        /// Automatic IF calibration is a diagnostics setting under mts, shared by every channel.
        /// </summary>
        public void svs_setIFCALONOFF(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal = value; }
        public bool svs_getIFCALONOFF(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.Diagnostics.HardwareCal.IFCal.EnableAutomaticIFCal; return d; }
        /// <summary>
        /// Turning RF correction on or off goes through svs_setrfcorrection, while the getter reads
        /// CalStatus directly from the calibrator; a direct write to CalStatus would bypass the
        /// helper's steps.
        /// </summary>
        public void svs_setRFCORRECTION(int channel, int trace, int marker, int port, int reg, bool value)
        { 
            svs_setrfcorrection(channel, value); //has more instructions
        }
        public bool svs_getRFCORRECTION(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_rfcalibratorptr(channel).CalStatus; return d; }
        /// <summary>
        /// Interpolation is stored on the channel's RF calibrator and read back from the same
        /// property.
        /// </summary>
        public void svs_setRFCORRINTERPOL(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_rfcalibratorptr(channel).Interpolation = value; }
        public bool svs_getRFCORRINTERPOL(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_rfcalibratorptr(channel).Interpolation; return d; }
        /// <summary>
        /// Entering or leaving troubleshooting mode is delegated to svs_troubleshooting, which
        /// takes only the value; the getter reads InTroubleShootingMode from
        /// mts.Diagnostics.TroubleShooting.
        /// </summary>
        public void svs_setTSHOOTING(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_troubleshooting(value); }
        public bool svs_getTSHOOTING(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.Diagnostics.TroubleShooting.InTroubleShootingMode ; return d; }
        /// <summary>
        /// Limit testing and limit display are both set through helpers taking channel and trace,
        /// and read back from the trace's LimitController as IsTesting and IsShowing respectively.
        /// </summary>
        public void svs_setLIMTESTING(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_turnlimtesting(channel, trace, value); }
        public bool svs_getLIMTESTING(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_traceptr(channel, trace).LimitController.IsTesting; return d; }
        public void svs_setLIMDISPLAY(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_turnlimdisplay(channel, trace, value); }
        public bool svs_getLIMDISPLAY(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_traceptr(channel, trace).LimitController.IsShowing; return d; }
        /// <summary>
        /// Read only: the pass or fail result comes from svs_istestfail for one trace, while the
        /// next getter asks svs_islightningtestfail using the channel alone.
        /// </summary>
        public bool svs_getLIMITRESULT(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_istestfail(channel, trace); return d; }
        public bool svs_getLIMITLIGHTRESULT(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_islightningtestfail(channel); return d; }
        /// <summary>
        /// Read only and global: reports whether the fail sign is showing, from the system wide
        /// limit controller on mts.
        /// </summary>
        public bool svs_getISFAILSIGN(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.SystemLimitController.IsFailSignShowing; return d; }
        /// <summary>
        /// The rear panel output flag also lives on the system limit controller, so it is not tied
        /// to any channel.
        /// </summary>
        public void svs_setFAILRPIO(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.SystemLimitController.RearPanelOutput.IsOn = value; }
        public bool svs_getFAILRPIO(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.SystemLimitController.RearPanelOutput.IsOn; return d; }
        /// <summary>
        /// The isolation flag is read and written directly on the channel's RF calibrator.
        /// </summary>
        public void svs_setISOLATION(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_rfcalibratorptr(channel).IncludeIsolation= value; }
        public bool svs_getISOLATION(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_rfcalibratorptr(channel).IncludeIsolation; return d; }
        /// <summary>
        /// Writes useAutoSense on the calibrator's ACParams; the getter reads the same field back.
        /// </summary>
        public void svs_setACORIENT(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_rfcalibratorptr(channel).ACParams.useAutoSense= value; }
        public bool svs_getACORIENT(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_rfcalibratorptr(channel).ACParams.useAutoSense; return d; }
        /// <summary>
        /// The true thru flag is set and queried through the svs_set_LightningTrueThru and
        /// svs_query_LightningTrueThru helpers, both keyed by channel only.
        /// </summary>
        public void svs_setACTRUETHRU(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_set_LightningTrueThru(channel, value); }
        public bool svs_getACTRUETHRU(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_query_LightningTrueThru(channel); return d; }
        /// <summary>
        /// Set only: passes the marker argument as the second parameter of svs_set_actruethru, so
        /// callers must put that index in the marker slot.
        /// </summary>
        public void svs_setSETACTRUETHRU(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_set_actruethru(channel, marker, value); }
        /// <summary>
        /// Set only: adapter removal is delegated with channel and port.
        /// </summary>
        public void svs_setSETACADAPTERREMOVAL(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_set_acadapterremoval(channel, port, value); }
        /// <summary>
        /// Works on the REFLECTIONCALXCFG entry of AutoCalConfigColl with the fixed
        /// USERDEFINEDENHACEDRESPONSECALPORT, so the port argument does not choose which box flag
        /// is set; the getter uses the same config and port.
        /// </summary>
        public void svs_setACBACKWARDS(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_rfcalibratorptr(channel).AutoCalConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.REFLECTIONCALXCFG].SetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.USERDEFINEDENHACEDRESPONSECALPORT, value); }
        public bool svs_getACBACKWARDS(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_rfcalibratorptr(channel).AutoCalConfigColl[AC_MiddleTierPublic.MTEnum.CalXConfig.REFLECTIONCALXCFG].GetACBoxBackwards(AC_MiddleTierPublic.MTEnum.CalPort.USERDEFINEDENHACEDRESPONSECALPORT); return d; }
        /// <summary>
        /// The port specific backwards flag is set through svs_set_acboxbackwards, which does
        /// receive the port argument.
        /// </summary>
        public void svs_setCNACBACKWARDS(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_set_acboxbackwards(channel, port, value); }
        #region GetORIENTBACKFLAGITEM:backwards flag?
        /// <summary>
        /// Read only: the orientation backwards flag is queried per channel through
        /// svs_query_orientation_backwardflag.
        /// </summary>
        public bool svs_getORIENTBACKFLAGITEM(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_query_orientation_backwardflag(channel); return d; }
        #endregion
        #region THRURECIP: use reciprocal value
        /// <summary>
        /// The reciprocal flag is stored on the SOLT port pair chosen by channel and port, so each
        /// port pair keeps its own value.
        /// </summary>
        public void svs_setTHRURECIP(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_soltportpairptr(channel, port).UseReciprocal= value; }
        public bool svs_getTHRURECIP(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_soltportpairptr(channel, port).UseReciprocal; return d; }
        #endregion

        #region Set/Get S2PTHRUADAPTER
        /// <summary>
        /// Loading the generic S2P adapter goes through svs_SetGenericAdapter, while the getter
        /// reads IsGenericS2PLoaded from the transmission port directly.
        /// </summary>
        public void svs_setS2PTHRUADAPTER(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_SetGenericAdapter(channel, port, value); }
        /// <summary>
        /// The int port is cast to MTEnum.TransmissionPort; a C# enum cast does not check that the
        /// number names a defined member, so the value is passed on as is.
        /// </summary>
        public bool svs_getS2PTHRUADAPTER(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_rfcalibratorptr(channel).TransmissionPorts[(MTEnum.TransmissionPort)port].IsGenericS2PLoaded; return d; } 
        /// <summary>
        /// UseAutocalForThruUpdate is read and written on the same TransmissionPorts entry,
        /// selected by the same cast of port.
        /// </summary>
        public void svs_setUSEAUTOCALTHRU(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_rfcalibratorptr(channel).TransmissionPorts[(MTEnum.TransmissionPort)port].UseAutocalForThruUpdate = value; }
        public bool svs_getUSEAUTOCALTHRU(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_rfcalibratorptr(channel).TransmissionPorts[(MTEnum.TransmissionPort)port].UseAutocalForThruUpdate; return d; }
        #endregion
        #region SWPTIMEDISP : display sweep time
        /// <summary>
        /// Display of sweep time is a plain property on the channel's SweepTime object.
        /// </summary>
        public void svs_setSWPTIMEDISP(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).CurrentApplication.SweepTime.DisplaySweepTime = value; }
        public bool svs_getSWPTIMEDISP(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).CurrentApplication.SweepTime.DisplaySweepTime; return d; }
        #endregion 
        #region SWPTIMEON: enable sweeptime
        /// <summary>
        /// Enabling sweep time goes through svs_setsweeptimeon, but the getter reads
        /// EnableSweepTime directly from the channel's SweepTime object.
        /// </summary>
        public void svs_setSWPTIMEON(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_setsweeptimeon(channel, value); }
        public bool svs_getSWPTIMEON(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).CurrentApplication.SweepTime.EnableSweepTime; return d; }
        #endregion 
        #region IFAMPLO: if amp low gain enabled
        /// <summary>
        /// The IF amp low gain and IF measurement path flags are diagnostics settings on
        /// mts.Diagnostics.TroubleShooting and do not depend on channel.
        /// </summary>
        public void svs_setIFAMPLO(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.Diagnostics.TroubleShooting.IFAmpLowGainEnabled = value; }
        public bool svs_getIFAMPLO(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.Diagnostics.TroubleShooting.IFAmpLowGainEnabled; return d; }
        #endregion 
        #region IFMEASP: if measurement path is enabled
        public void svs_setIFMEASP(int channel, int trace, int marker, int port, int reg, bool value)
        { mts.Diagnostics.TroubleShooting.IFMeasPathEnabled = value; }
        public bool svs_getIFMEASP(int channel, int trace, int marker, int port, int reg)
        { bool d = mts.Diagnostics.TroubleShooting.IFMeasPathEnabled; return d; }
        #endregion 
        #region AUTOGAIN: autogain state
        /// <summary>
        /// Auto gain ranging is held on the channel's GainRanging object and read back from the
        /// same property.
        /// </summary>
        public void svs_setAUTOGAIN(int channel, int trace, int marker, int port, int reg, bool value)
        { svs_channelptr(channel).CurrentApplication.GainRanging.AutoGainRangingEnabled = value; }
        public bool svs_getAUTOGAIN(int channel, int trace, int marker, int port, int reg)
        { bool d = svs_channelptr(channel).CurrentApplication.GainRanging.AutoGainRangingEnabled; return d; }
        #endregion 
        #region SOLXOPS1PON: load s1p for open cal
        /// <summary>
        /// The connector is chosen with svs_portnumber(channel, port) rather than port itself, and
        /// the open model is cast to ICalModel. If that model does not implement ICalModel the cast
        /// throws InvalidCastException.
        /// </summary>
        public void svs_setSOLXOPS1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).IsLoadS1P = value; }
        public bool svs_getSOLXOPS1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).IsLoadS1P; return d; }
        #endregion 
        #region SOLXSHS1PON: load s1p state for short cal
        /// <summary>
        /// Same path as the open model flag but targets ShortModel of the SOLX connector.
        /// </summary>
        public void svs_setSOLXSHS1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).IsLoadS1P = value; }
        public bool svs_getSOLXSHS1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).IsLoadS1P; return d; }
        #endregion 
        #region SOLXLD1S1PON : load s1p state for load1 model
        /// <summary>
        /// The SOLX load flags use LoadModel1 and LoadModel2; each has its own IsLoadS1P, so
        /// setting one does not change the other.
        /// </summary>
        public void svs_setSOLXLD1S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1).IsLoadS1P = value; }
        public bool svs_getSOLXLD1S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1).IsLoadS1P; return d; }
        #endregion 
        #region SOLXLD2S1PON : load s1p state for load2 model
        public void svs_setSOLXLD2S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2).IsLoadS1P = value; }
        public bool svs_getSOLXLD2S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2).IsLoadS1P; return d; }
        #endregion 
        #region SSLTSH1S1PON : enable sh1 s1p model
        /// <summary>
        /// For SSLT the ConnectorInfo is first cast to ISSSTRefModel to reach ShortsModel, then the
        /// chosen short is cast to ICalModel; index 0 here and index 1 in the next pair select the
        /// first and second short.
        /// </summary>
        public void svs_setSSLTSH1S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[0]).IsLoadS1P = value; }
        public bool svs_getSSLTSH1S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[0]).IsLoadS1P; return d; }
        #endregion 
        #region SSLTSH2S1PON : enable sh2 s1p model
        public void svs_setSSLTSH2S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[1]).IsLoadS1P = value; }
        public bool svs_getSSLTSH2S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)((ISSSTRefModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo).ShortsModel[1]).IsLoadS1P; return d; }
        #endregion 
        #region SSLTLD1S1PON : enable ld1 s1p model
        /// <summary>
        /// SSLT load models are read directly from ConnectorInfo without the ISSSTRefModel cast
        /// that the SSLT short accessors need.
        /// </summary>
        public void svs_setSSLTLD1S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1).IsLoadS1P = value; }
        public bool svs_getSSLTLD1S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel1).IsLoadS1P; return d; }
        #endregion 
        #region SSLTLD2S1PON : enable ld2 s1p model
        public void svs_setSSLTLD2S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2).IsLoadS1P = value; }
        public bool svs_getSSLTLD2S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel2).IsLoadS1P; return d; }
        #endregion 
        #region SSSTSH1S1PON : enable short1 s1p model
        /// <summary>
        /// SSST short flags index ShortsModel with 0, 1 and 2 for shorts one to three, reading
        /// ShortsModel directly from ConnectorInfo without an interface cast.
        /// </summary>
        public void svs_setSSSTSH1S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).IsLoadS1P = value; }
        public bool svs_getSSSTSH1S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).IsLoadS1P; return d; }
        #endregion 
        #region SSSTSH2S1PON : enable short2 s1p model
        public void svs_setSSSTSH2S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).IsLoadS1P = value; }
        public bool svs_getSSSTSH2S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).IsLoadS1P; return d; }
        #endregion 
        #region SSSTSH3S1PON : enable short3 s1p model
        public void svs_setSSSTSH3S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).IsLoadS1P = value; }
        public bool svs_getSSSTSH3S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).SSSTParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).IsLoadS1P; return d; }
        #endregion 
        #region BBCALOPS1PON: open model flag for broadband cal
        /// <summary>
        /// Broadband cal flags follow the same pattern on BroadbandCalParams, with open, short and
        /// load each in its own accessor pair.
        /// </summary>
        public void svs_setBBCALOPS1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).IsLoadS1P = value; }
        public bool svs_getBBCALOPS1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.OpenModel).IsLoadS1P; return d; }
        #endregion 
        #region BBCALSHS1PON: short model flag for broadband cal
        public void svs_setBBCALSHS1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).IsLoadS1P = value; }
        public bool svs_getBBCALSHS1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortModel).IsLoadS1P; return d; }
        #endregion 
        #region BBCALLDS1PON:  load model flag for broadband cal
        public void svs_setBBCALLDS1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel).IsLoadS1P = value; }
        public bool svs_getBBCALLDS1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.LoadModel).IsLoadS1P; return d; }
        #endregion 
        #region BBCALSH1S1PON: short model 1 flag for broadband cal
        /// <summary>
        /// The broadband short set uses ShortsModel indices 0 to 2, separate from the single
        /// ShortModel used by svs_setBBCALSHS1PON.
        /// </summary>
        public void svs_setBBCALSH1S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).IsLoadS1P = value; }
        public bool svs_getBBCALSH1S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[0]).IsLoadS1P; return d; }
        #endregion 
        #region BBCALSH2S1PON:  short model 2 flag for broadband cal
        public void svs_setBBCALSH2S1PON(int channel, int trace, int marker, int port, int reg, bool value)
        { ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).IsLoadS1P = value; }
        public bool svs_getBBCALSH2S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[1]).IsLoadS1P; return d; }
        #endregion 
        #region BBCALSH3S1PON:  short model 3 flag for broadband cal
        public void svs_setBBCALSH3S1PON(int channel, int trace, int marker, int port, int reg, bool value) //= 'BBCALSH3S1P'
        { ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).IsLoadS1P = value; }
        public bool svs_getBBCALSH3S1PON(int channel, int trace, int marker, int port, int reg)
        { bool d = ((ICalModel)svs_rfcalibratorptr(channel).BroadbandCalParams.PortConnectors[svs_portnumber(channel, port)].Connector.ConnectorInfo.ShortsModel[2]).IsLoadS1P; return d; }
        #endregion 
        #region FSEGCWMODE: set segcw
        /// <summary>
        /// Set only: casts the channel's frequency based sweep to ISegmentedSweep and sets CwMode
        /// on the segment picked by svs_currentFSegment. A sweep that is not an ISegmentedSweep
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public void svs_setFSEGCWMODE(int channel, int trace, int marker, int port, int reg, bool value) //=FSEGCWMODE
        {
            ((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_freqbasedptr(channel)).Segments[svs_currentFSegment(channel)].CwMode = value;
        }
        #endregion
        #endregion //Flags
    }
}
