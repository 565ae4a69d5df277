/*
 * Exposes many boolean instrument settings as getter and setter methods that all take the same
 * argument list: channel, trace, marker, port and reg, plus value for setters. Callers can reach
 * every setting the same way, even though each method reads only the arguments it needs. Most
 * methods start from an accessor such as svs_channelptr, svs_traceptr or svs_rfcalibratorptr, or
 * from the shared mts object, and read or write a single property; some setters hand off to helper
 * methods of the class instead. Flags kept in mts.gpibData or in fields of this class are shared
 * by the whole instrument, so for them channel and trace make no difference. Some settings have
 * only a getter or only a setter, and the pulse flags at the end all go through one helper pair
 * keyed by a sysvarlbs label.
 */
namespace SystemVariables {
    // Class    : sysvars.cs
    //----------
    // Purpose  : The purpose of the sysvars class is to provide a wrapper class 
    // for AutoControl that will not have to change if sysvars changes.
    // All references to AutoControl should call the methods in this class and
    // nothing else.
    //----------
    using AC_MiddleTierPublic;

    public partial class SYSVars
    {
        /// <summary>
        /// Read-only. The port argument is treated as 1-based: one is subtracted before the cast to
        /// PortNumberEnum, so port 1 selects enum value 0 and port 2 selects 1. Only channel and
        /// port are used.
        /// </summary>
        public bool svs_getFSNWEEMBON(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        // Casting an int to an enum never throws in C#, so port 0 becomes -1 here, and what
	        // happens next depends on the PortPowerCollection indexer.
	        tmp = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection[(MTEnum.PortNumberEnum)(port-1)].NWExtractPowerCal.IsEmbedOn;
	        return tmp;
        }
        /// <summary>
        /// Read-only. Reads the harmonic-sweep flag of the channel's linear frequency sweep; only
        /// the channel argument matters.
        /// </summary>
        public bool svs_getISHSWP(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.IsHarmonicSweep;
	        return tmp;
        }
        /// <summary>
        /// Hands the PowerSweep kind and the flag to svs_set_sweeptype instead of writing a
        /// property, so what a false value does is decided by that helper.
        /// </summary>
        public void svs_setISPWRSWEEP(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_set_sweeptype(channel, MTEnum.SweepTypeEnum.PowerSweep, value);
        }
        /// <summary>
        /// Asks svs_report_sweeptype whether PowerSweep is the channel's sweep type, so the getter
        /// and the setter both go through the sweep-type helpers.
        /// </summary>
        public bool svs_getISPWRSWEEP(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_report_sweeptype(channel, MTEnum.SweepTypeEnum.PowerSweep);
	        return tmp;
        }
        /// <summary>
        /// Applies to the whole channel, not to one marker: the marker argument is ignored and the
        /// single DisplayMarkerAndReadout flag of the channel's current application is written.
        /// </summary>
        public void svs_setMKRDISPLAY(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_channelptr(channel).CurrentApplication.Markers.DisplayMarkerAndReadout = value;
        }
        public bool svs_getMKRDISPLAY(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_channelptr(channel).CurrentApplication.Markers.DisplayMarkerAndReadout;
	        return tmp;
        }
        /// <summary>
        /// Gain-compression flags belong to the trace object, so channel and trace together pick
        /// the target; marker, port and reg are unused.
        /// </summary>
        public void svs_setGCINDICATORON(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_traceptr(channel, trace).GainCompression.IsGCIndicatorOn = value;
        }
        public bool svs_getGCINDICATORON(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_traceptr(channel, trace).GainCompression.IsGCIndicatorOn;
	        return tmp;
        }
        /// <summary>
        /// GCNORMSTART maps to SelfNormalize on the trace's GainCompression object, and the getter
        /// below reads that same property, so a set followed by a get returns the value written.
        /// </summary>
        public void svs_setGCNORMSTART(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_traceptr(channel, trace).GainCompression.SelfNormalize = value;
        }
        public bool svs_getGCNORMSTART(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_traceptr(channel, trace).GainCompression.SelfNormalize;
	        return tmp;
        }
        /// <summary>
        /// Here the marker argument carries the waveguide kit identifier. It is cast straight to
        /// SOLXWaveGuideKitId with no offset, unlike the port-based entries that subtract one. Only
        /// IsLoadS1P of that kit's open model is changed.
        /// </summary>
        public void svs_setSOLXWGOPENS1PON(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.IsLoadS1P = value;
        }
        /// <summary>
        /// Uses the same marker-to-kit cast as the setter, so the getter and the setter address the
        /// same kit for the same marker value.
        /// </summary>
        public bool svs_getSOLXWGOPENS1PON(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.IsLoadS1P;
	        return tmp;  
        }
        /// <summary>
        /// From here on many flags live in mts.gpibData, which the whole instrument shares. Channel
        /// and the other selectors have no effect, and one write changes the value seen for every
        /// channel.
        /// </summary>
        public void svs_setSETUPISOLATION(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.includeIsolation = value;
        }
        public bool svs_getSETUPISOLATION(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.includeIsolation;
	        return tmp;
        }
        /// <summary>
        /// Another instrument-wide gpibData flag, read back unchanged by the matching getter.
        /// </summary>
        public void svs_setMIXDEVICES(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.mixDevices = value;
        }
        public bool svs_getMIXDEVICES(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.mixDevices;
	        return tmp;
        }
        /// <summary>
        /// Stored in gpibData like the flags above; the setter only records the value and calls
        /// nothing else.
        /// </summary>
        public void svs_setRPCEXISTS(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.rpcExists = value;
        }
        public bool svs_getRPCEXISTS(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.rpcExists;
	        return tmp;
        }
        /// <summary>
        /// Read-only. Reports whether a flat test port calibration exists for the given channel and
        /// port, found through svs_portptr.
        /// </summary>
        public bool svs_getFTPCALEXISTS(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_portptr(channel, port).FlatTestPort.CalInfo.CalExist;
	        return tmp;
        }
        /// <summary>
        /// Found through svs_pswpportptr, a different accessor from svs_portptr above, and returns
        /// CalExist of the linear power calibration. This per-port query is separate from the
        /// LINCALEXIST flag further down, which is a single gpibData field.
        /// </summary>
        public bool svs_getLINCALEXISTS(int channel, int trace, int marker, int port, int reg) {
           bool tmp;
	        tmp = svs_pswpportptr(channel, port).LinearPowerCal.CalInfo.CalExist;
	        return tmp;
        }
        /// <summary>
        /// Here the trace argument picks the external source. It is treated as 1-based and reduced
        /// by one before the cast to ExtSrcEnum, so trace 1 reads enum value 0. CMDSRCRFON further
        /// down takes the source from reg instead.
        /// </summary>
        public bool svs_getCHECKEXTOUT(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.ExternalSrcs[(MTEnum.ExtSrcEnum)(trace-1)].IsOn;
	        return tmp;
        }
        /// <summary>
        /// Read-only and instrument-wide: returns the Configuration object's external-ports test
        /// set flag directly, without a local variable.
        /// </summary>
        public bool svs_getFOURPTSEXIST(int channel, int trace, int marker, int port, int reg) {
         return mts.Configuration.IsExternalPortsTestSetOn;
        }
        /// <summary>
        /// Read-only. Reads BiasTeePresent from ExtTestSetInfo on the same Configuration object
        /// that FOURPTSEXIST uses.
        /// </summary>
        public bool svs_getFOURPTSBIASTEE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
			 tmp = mts.Configuration.ExtTestSetInfo.BiasTeePresent;
	        return tmp;
        }
        /// <summary>
        /// Each SnP entry from here to SNPSMOOTHINGDATA maps to one flag of the channel's SnPSetups
        /// object and ignores trace, marker, port and reg.
        /// </summary>
        public void svs_setSNPS2PPORTSWAP(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_channelptr(channel).CurrentApplication.SnPSetups.IsS2PPortSwapping = value;
        }
        public bool svs_getSNPS2PPORTSWAP(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_channelptr(channel).CurrentApplication.SnPSetups.IsS2PPortSwapping;
	        return tmp;
        }
        public void svs_setSNPGATEDDATA(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_channelptr(channel).CurrentApplication.SnPSetups.SaveGatedData = value;
        }
        public bool svs_getSNPGATEDDATA(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_channelptr(channel).CurrentApplication.SnPSetups.SaveGatedData;
	        return tmp;
        }
        public void svs_setSNPTRACEMATHDATA(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_channelptr(channel).CurrentApplication.SnPSetups.SaveTraceMathData = value;
        }
        public bool svs_getSNPTRACEMATHDATA(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_channelptr(channel).CurrentApplication.SnPSetups.SaveTraceMathData;
	        return tmp;
        }
        /// <summary>
        /// Passivity enforcement, causality enforcement and PASSIVITYFIRST are three separate
        /// flags. This code only stores each one and sets no order or dependency between them.
        /// </summary>
        public void svs_setSNPPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg, bool value) {
            svs_channelptr(channel).CurrentApplication.SnPSetups.MakePassive = value; 
        }
        public bool svs_getSNPPASSIVITYENFORCEMENT(int channel, int trace, int marker, int port, int reg) {
        bool tmp;
            tmp = svs_channelptr(channel).CurrentApplication.SnPSetups.MakePassive;
        return tmp;
        }
        public void svs_setSNPCAUSALITYENFORCEMENT(int channel, int trace, int marker, int port, int reg, bool value) {
            svs_channelptr(channel).CurrentApplication.SnPSetups.MakeCausal = value;
        }
        public bool svs_getSNPCAUSALITYENFORCEMENT(int channel, int trace, int marker, int port, int reg) {
            bool tmp;
            tmp = svs_channelptr(channel).CurrentApplication.SnPSetups.MakeCausal;
            return tmp;
        }
        public void svs_setSNPPASSIVITYFIRST(int channel, int trace, int marker, int port, int reg, bool value) {
            svs_channelptr(channel).CurrentApplication.SnPSetups.PassivityFirst = value;
        }
        public bool svs_getSNPPASSIVITYFIRST(int channel, int trace, int marker, int port, int reg) {
            bool tmp;
            tmp = svs_channelptr(channel).CurrentApplication.SnPSetups.PassivityFirst;
            return tmp;
        }
        public void svs_setSNPSMOOTHINGDATA(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_channelptr(channel).CurrentApplication.SnPSetups.SaveSmoothingData = value;
        }
        public bool svs_getSNPSMOOTHINGDATA(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_channelptr(channel).CurrentApplication.SnPSetups.SaveSmoothingData;
	        return tmp;
        }
        /// <summary>
        /// The calibration entries from here use svs_rfcalibratorptr, so they act on the channel's
        /// RF calibrator object rather than on its current application.
        /// </summary>
        public void svs_setFLEXSTATUS(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_rfcalibratorptr(channel).FlexibleCal.FlexCalIsOn = value;
        }
        public bool svs_getFLEXSTATUS(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_rfcalibratorptr(channel).FlexibleCal.FlexCalIsOn;
	        return tmp;
        }
        public void svs_setDISPCALDATA(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_rfcalibratorptr(channel).DisplayCalData = value;
        }
        public bool svs_getDISPCALDATA(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_rfcalibratorptr(channel).DisplayCalData;
	        return tmp;
        }
        /// <summary>
        /// The name DISPREVSWPONLY maps to UpdateOnlyOnRevSweepWithFullCal on the calibrator.
        /// Getter and setter use the same property.
        /// </summary>
        public void svs_setDISPREVSWPONLY(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_rfcalibratorptr(channel).UpdateOnlyOnRevSweepWithFullCal = value;
        }
        public bool svs_getDISPREVSWPONLY(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_rfcalibratorptr(channel).UpdateOnlyOnRevSweepWithFullCal;
	        return tmp;
        }
        /// <summary>
        /// Read-only. Reports InRFCalState of the channel's RF calibrator; no setter is provided.
        /// </summary>
        public bool svs_getISINRFCALSTAT(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_rfcalibratorptr(channel).InRFCalState;
	        return tmp;
        }
        /// <summary>
        /// The four DUT and operator setters each go through a helper, while their getters read the
        /// matching gpibData field directly. A read after a write returns whatever the helper
        /// stored in that field.
        /// </summary>
        public void svs_setISDUTIDENTITY(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_set_dutidentitystat(value);
        }
        public bool svs_getISDUTIDENTITY(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.EnableDutId;
	        return tmp;
        }
        public void svs_setISDUTMODELSERIAL(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_set_dutmodelserialstat(value);
        }
        public bool svs_getISDUTMODELSERIAL(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.EnableDutModSer;
	        return tmp; 
        }
        public void svs_setISOPERATORCOMMENT(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_set_operatorcommentstat(value);
        }
        public bool svs_getISOPERATORCOMMENT(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.EnableOpComment;
	        return tmp;
        }
        public void svs_setISOPERATORNAME(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_set_operatornamestat(value);
        }
        public bool svs_getISOPERATORNAME(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.EnableOpName;
	        return tmp;
        }
        /// <summary>
        /// The output-content switches that follow are separate gpibData flags; setting one leaves
        /// the others unchanged.
        /// </summary>
        public void svs_setISENABLEMARKERDATA(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.PrintMarkers = value;
        }
        public bool svs_getISENABLEMARKERDATA(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.PrintMarkers;
	        return tmp;
        }
        public void svs_setISENABLETRACEDATA(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.PrintData = value;
        }
        public bool svs_getISENABLETRACEDATA(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.PrintData;
	        return tmp;
        }
        /// <summary>
        /// Unlike its neighbours, the header flag is a property directly on mts, not a field of
        /// gpibData.
        /// </summary>
        public void svs_setENABLEHEADERS(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.IncludeOptionalHeaderForDataFile = value;
        }
        public bool svs_getENABLEHEADERS(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.IncludeOptionalHeaderForDataFile;
	        return tmp;
        }
        public void svs_setENABLEDATE(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.PrintDate = value;
        }
        public bool svs_getENABLEDATE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.PrintDate;
	        return tmp;
        }
        /// <summary>
        /// isSPGCA and isSFGCA are independent gpibData fields; writing one does not clear or
        /// change the other.
        /// </summary>
        public void svs_setSETSPGCA(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.isSPGCA = value;
        }
        public bool svs_getSETSPGCA(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.isSPGCA;
	        return tmp;
        }
        public void svs_setSETSFGCA(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.isSFGCA = value;
        }
        public bool svs_getSETSFGCA(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.isSFGCA;
	        return tmp;
        }
        public void svs_setISENABLEEESOF(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.PrintEESOF = value;
        }
        public bool svs_getISENABLEEESOF(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.PrintEESOF;
	        return tmp;
        }
        /// <summary>
        /// Write-only: the value goes to svs_resetgc, and there is no matching getter.
        /// </summary>
        public void svs_setRESETGC(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_resetgc(value);
        }
        /// <summary>
        /// Stored as isNormS21 in gpibData and read back unchanged.
        /// </summary>
        public void svs_setNORMALISEDS21(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.isNormS21 = value;
        }
        public bool svs_getNORMALISEDS21(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.isNormS21;
	        return tmp;
        }
        /// <summary>
        /// The ALLOWDF name maps to AllowDiscreteFill in gpibData.
        /// </summary>
        public void svs_setALLOWDF(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.AllowDiscreteFill = value;
        }
        public bool svs_getALLOWDF(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.AllowDiscreteFill;
	        return tmp;
        }
        /// <summary>
        /// The lincal on/off state is held per channel and port through the svs_setlincalon and
        /// svs_getlincalon helper pair; trace, marker and reg are not passed on.
        /// </summary>
        public void svs_setSETLINCALON(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_setlincalon(channel, port, value);
        }
        public bool svs_getSETLINCALON(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_getlincalon(channel, port);
	        return tmp;
        }
        /// <summary>
        /// Instrument-wide factory calibration flag in gpibData, with no link to the per-channel
        /// calibrator objects used above.
        /// </summary>
        public void svs_setRFFACTORYCALON(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.RFFactoryCalOn = value;
        }
        public bool svs_getRFFACTORYCALON(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.RFFactoryCalOn;
	        return tmp;
        }
        /// <summary>
        /// The value argument is not passed on. svs_setupsfgct takes no parameters, so true and
        /// false make the same call, and the getter reports the isSFGCT field.
        /// </summary>
        public void svs_setSETUPSFGCT(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_setupsfgct();
        }
        public bool svs_getSETUPSFGCT(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.isSFGCT;
	        return tmp;
        }
        /// <summary>
        /// Setter and getter take different routes: writing calls setwindowsMaxmin on gpibData,
        /// while reading goes through svs_get_windowmaxbool.
        /// </summary>
        public void svs_setMAXIMIZE(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.setwindowsMaxmin(value);
        }
        public bool svs_getMAXIMIZE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_get_windowmaxbool();
	        return tmp;
        }
        /// <summary>
        /// Same split as MAXIMIZE: the write goes to gpibData.setTraceMax, and the read comes from
        /// svs_get_tracemaxbool.
        /// </summary>
        public void svs_setTRACETOMAX(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.setTraceMax(value);
        }
        public bool svs_getTRACETOMAX(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_get_tracemaxbool();
	        return tmp;
        }
        /// <summary>
        /// Spur avoidance is one instrument-wide gpibData flag, not a per-channel setting.
        /// </summary>
        public void svs_setSPURAVOIDANCE(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.SpurAvoidanceOn = value;
        }
        public bool svs_getSPURAVOIDANCE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.SpurAvoidanceOn;
	        return tmp;
        }
        /// <summary>
        /// Writes through svs_set_phasewrapmode for the given channel and trace, while the getter
        /// reads Scaling.PhaseUnWrappingMode of that same trace directly.
        /// </summary>
        public void svs_setPHASEWRAP(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_set_phasewrapmode(channel, trace, value);
        }
        public bool svs_getPHASEWRAP(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_traceptr(channel, trace).Scaling.PhaseUnWrappingMode;
	        return tmp;
        }
        /// <summary>
        /// A single gpibData flag, separate from the per-port CalExist query of LINCALEXISTS.
        /// Setting it touches no calibration object.
        /// </summary>
        public void svs_setLINCALEXIST(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.isLincalExist = value;
        }
        public bool svs_getLINCALEXIST(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.isLincalExist;
	        return tmp;
        }
        /// <summary>
        /// Read-only gpibData flags: QRYAMKR returns isAMKR, and GETSM6449 returns isSM6449.
        /// </summary>
        public bool svs_getQRYAMKR(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.isAMKR;
	        return tmp;
        }
        public bool svs_getGETSM6449(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.isSM6449;
	        return tmp;
        }
        /// <summary>
        /// Plain gpibData flag with a matching getter; nothing else is called on write.
        /// </summary>
        public void svs_setISCTNSENT(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.isCtnSent = value;
        }
        public bool svs_getISCTNSENT(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.isCtnSent;
	        return tmp;
        }
        /// <summary>
        /// The title display flag is a property of the channel object itself, not of its current
        /// application.
        /// </summary>
        public void svs_setDISPLAYCHANTITLE(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_channelptr(channel).ChannelTitleMode = value;
        }
        public bool svs_getDISPLAYCHANTITLE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_channelptr(channel).ChannelTitleMode;
	        return tmp;
        }
        /// <summary>
        /// Read-only. Returns this class's isDebug field rather than any instrument setting.
        /// </summary>
        public bool svs_getDEBUGTEST(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = isDebug;
	        return tmp;
        }
        /// <summary>
        /// The setter goes through svs_set_hybrid_reciprocal, while the getter indexes
        /// TransmissionPorts with port cast directly to TransmissionPort without subtracting one,
        /// unlike the 1-based handling in FSNWEEMBON.
        /// </summary>
        public void svs_setMEASHYBRIDRECIP(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_set_hybrid_reciprocal(channel, port, value);
        }
        public bool svs_getMEASHYBRIDRECIP(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_rfcalibratorptr(channel).TransmissionPorts[(MTEnum.TransmissionPort)port].UseReciprocal;
	        return tmp;
        }
        /// <summary>
        /// The setter hands the value to svs_SetImpedanceTransformation. The getter reads IsApply
        /// through svs_appaccessptr, a different accessor from svs_channelptr.
        /// </summary>
        public void svs_setTRANSFORMIT(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetImpedanceTransformation(channel, value);
        }
        public bool svs_getTRANSFORMIT(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_appaccessptr(channel).ImpedanceTransformation.IsApply;
	        return tmp;
        }
        /// <summary>
        /// MixerSetup is cast to IMixerConfig before use. An explicit cast to an interface throws
        /// InvalidCastException when the object does not implement it, so this pair and ENABUPCONV
        /// fail on such a channel rather than returning a default.
        /// </summary>
        public void svs_setENABMODBB(int channel, int trace, int marker, int port, int reg, bool value) {
			((IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup).EnableModularBB=value;
        }
        public bool svs_getENABMODBB(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
			tmp = ((IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup).EnableModularBB;
	        return tmp;
        }
        public void svs_setENABUPCONV(int channel, int trace, int marker, int port, int reg, bool value) {
			((IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup).EnableUpConverter = value;
        }
        public bool svs_getENABUPCONV(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
			tmp = ((IMixerConfig)svs_channelptr(channel).CurrentApplication.MixerSetup).EnableUpConverter;
	        return tmp;
        }
        /// <summary>
        /// Read-only model query taken from mts.Configuration; the arguments are ignored.
        /// </summary>
        public bool svs_getISVSLITE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.Configuration.IsVectorLiteModel;
	        return tmp;
        }
        /// <summary>
        /// The setter assigns the passed value to isTEBTrigger.
        /// </summary>
        public void svs_setISTEBTRIGGER(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.Trigger.isTEBTrigger = value;
        }
        public bool svs_getISTEBTRIGGER(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.Trigger.isTEBTrigger;
	        return tmp;
        }
        /// <summary>
        /// Write-only: the flag is forwarded to SetupGpibTriggerEvent on gpibData, and no getter is
        /// provided.
        /// </summary>
        public void svs_setTRIGENABLE(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.SetupGpibTriggerEvent(value);
        }
        /// <summary>
        /// Per-trace display option stored on the trace object selected by channel and trace.
        /// </summary>
        public void svs_setDISPALTTRCNAME(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_traceptr(channel, trace).DisplayAltTraceName = value;
        }
        public bool svs_getDISPALTTRCNAME(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_traceptr(channel, trace).DisplayAltTraceName;
	        return tmp;
        }
        /// <summary>
        /// Stored directly on mts, not in gpibData, and shared by all channels.
        /// </summary>
        public void svs_setDISPFREQLABEL(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.IsDisplayFrequencyLabel = value;
        }
        public bool svs_getDISPFREQLABEL(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.IsDisplayFrequencyLabel;
	        return tmp;
        }
        /// <summary>
        /// The setter goes through svs_setcrtisdisplay, while the getter reads
        /// gpibData.CrtDisplayed directly.
        /// </summary>
        public void svs_setCRTISDISPLAY(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_setcrtisdisplay(value);
        }
        public bool svs_getCRTISDISPLAY(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.CrtDisplayed;
	        return tmp;
        }
        /// <summary>
        /// Write-only command entry; the value is handed to svs_setpmab.
        /// </summary>
        public void svs_setCMDPMSETPMA(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_setpmab(value);
        }
        /// <summary>
        /// Here reg picks the source and is reduced by one before the cast to ExtSrcEnum, so reg 1
        /// selects enum value 0. The value is passed to svs_turn_source as the on/off state.
        /// </summary>
        public void svs_setCMDSRCRFON(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_turn_source((MTEnum.ExtSrcEnum)(reg-1), value);
        }
        /// <summary>
        /// TransmisionReflection is cast to IApplication to reach ModularSetup. Getter and setter
        /// use the same cast, so they address the same HighStabilityHB3State.
        /// </summary>
        public void svs_setISHIGHSTAB(int channel, int trace, int marker, int port, int reg, bool value) {
	        ((IApplication)svs_channelptr(channel).TransmisionReflection).ModularSetup.HighStabilityHB3State = value;
        }
        public bool svs_getISHIGHSTAB(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = ((IApplication)svs_channelptr(channel).TransmisionReflection).ModularSetup.HighStabilityHB3State;
	        return tmp;
        }
        /// <summary>
        /// Both directions use the rcvrstatus helper pair with AppConfigType.Mixer. ISMODBB does
        /// not read the EnableModularBB property written by ENABMODBB above.
        /// </summary>
        public void svs_setISMODBB(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_setrcvrstatus(channel, MTEnum.AppConfigType.Mixer, value);
        }
        public bool svs_getISMODBB(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_reportrcvrstatus(channel, MTEnum.AppConfigType.Mixer);
	        return tmp;
        }
        /// <summary>
        /// Module controls are selected by channel and trace through svs_modularmmctrlptr. Each
        /// setter goes through a helper, while its getter casts the controller to
        /// IModularExtModuleCtrl and reads the flag.
        /// </summary>
        public void svs_setMMMODSTARTDELAYENABLE(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_modularmmDelayEnabling(channel, trace, value);
        }
        public bool svs_getMMMODSTARTDELAYENABLE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = ((IModularExtModuleCtrl)svs_modularmmctrlptr(channel, trace)).DelayOn;
	        return tmp;
        }
        /// <summary>
        /// Receiver enable follows the same pattern: the helper writes, and the getter casts and
        /// reads ReceiverOn.
        /// </summary>
        public void svs_setMMMODRCVRENABLE(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_modularmmRcvrEnabling(channel, trace, value);
        }
        public bool svs_getMMMODRCVRENABLE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = ((IModularExtModuleCtrl)svs_modularmmctrlptr(channel, trace)).ReceiverOn;
	        return tmp;
        }
        /// <summary>
        /// Source enable follows the same pattern, with SourceOn read back through the interface
        /// cast.
        /// </summary>
        public void svs_setMMMODSRCENABLE(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_modularmmSrcEnabling(channel, trace, value);
        }
        public bool svs_getMMMODSRCENABLE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = ((IModularExtModuleCtrl)svs_modularmmctrlptr(channel, trace)).SourceOn;
	        return tmp;
        }
        public void svs_setMMMODCOMMOMOFFSETENABLE(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_modularmmCommonOffsetEnabling(channel, trace, value);
        }
        /// <summary>
        /// Unlike the three getters above, this one reads CommonOffsetOn without casting to
        /// IModularExtModuleCtrl.
        /// </summary>
        public bool svs_getMMMODCOMMOMOFFSETENABLE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_modularmmctrlptr(channel, trace).CommonOffsetOn;
	        return tmp;
        }
        /// <summary>
        /// The logo and graphic-header flags are independent gpibData fields; this code does not
        /// make them exclusive of each other.
        /// </summary>
        public void svs_setLOGOBMP(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.useLogoBmp = value;
        }
        public bool svs_getLOGOBMP(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.useLogoBmp;
	        return tmp;
        }
        public void svs_setRENDALORLOGO(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.useRendalorLogo = value;
        }
        public bool svs_getRENDALORLOGO(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.useRendalorLogo;
	        return tmp;
        }
        public void svs_setENABLEGRAPHICHEADER(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.gpibData.enableGraphicHeader = value;
        }
        public bool svs_getENABLEGRAPHICHEADER(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.gpibData.enableGraphicHeader;
	        return tmp;
        }
        /// <summary>
        /// Write-only: hands the value to svs_SetLocalRemote, and no getter reports the
        /// local/remote state.
        /// </summary>
        public void svs_setSETLOCALREMOTE(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetLocalRemote(value);
        }
        /// <summary>
        /// Calls GetDeviceCharacterization on the active noise figure at each use, and the getter
        /// repeats the same chain. Both act on whichever noise figure is active at the time of the
        /// call.
        /// </summary>
        public void svs_setNFRECVCALOFFSET(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsRcvrCalOffsetVNAB2On = value;
        }
        public bool svs_getNFRECVCALOFFSET(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().IsRcvrCalOffsetVNAB2On;
	        return tmp;
        }
        /// <summary>
        /// As with SETUPSFGCT, the value is not forwarded: svs_setbdmm is called without arguments,
        /// and the getter reports the isBDMM field.
        /// </summary>
        public void svs_setSETBDMM(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_setbdmm();
        }
        public bool svs_getSETBDMM(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = isBDMM;
	        return tmp;
        }
        /// <summary>
        /// isLockDir and ResetSent are plain members of this class, so their state belongs to this
        /// SYSVars instance and not to the instrument objects.
        /// </summary>
        public void svs_setSETLOCKDIR(int channel, int trace, int marker, int port, int reg, bool value) {
	        isLockDir = value;
        }
        public bool svs_getSETLOCKDIR(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = isLockDir;
	        return tmp;
        }
        public void svs_setISRESETSENT(int channel, int trace, int marker, int port, int reg, bool value) {
	        ResetSent = value;
        }
        public bool svs_getISRESETSENT(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = ResetSent;
	        return tmp;
        }
        /// <summary>
        /// All pulse and zoom-marker flags share svs_SetPulseBooleans and svs_GetPulseBooleans. The
        /// sysvarlbs label picks the flag, and channel and trace pick the target; the label is the
        /// only thing that differs between these pairs.
        /// </summary>
        public void svs_setCPLRECVPARM(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetPulseBooleans(sysvarlbs.CPLRECVPARM, channel, trace, value);
        }
        public bool svs_getCPLRECVPARM(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_GetPulseBooleans(sysvarlbs.CPLRECVPARM, channel, trace);
	        return tmp;
        }
        public void svs_setENGENMEAS(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetPulseBooleans(sysvarlbs.ENGENMEAS, channel, trace, value);
        }
        public bool svs_getENGENMEAS(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_GetPulseBooleans(sysvarlbs.ENGENMEAS, channel, trace);
	        return tmp;
        }
        public void svs_setPULSEEXTTRIGMARK(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetPulseBooleans(sysvarlbs.PULSEEXTTRIGMARK, channel, trace, value);
        }
        public bool svs_getPULSEEXTTRIGMARK(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_GetPulseBooleans(sysvarlbs.PULSEEXTTRIGMARK, channel, trace);
	        return tmp;
        }
        public void svs_setPULSECONFIG(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetPulseBooleans(sysvarlbs.PULSECONFIG, channel, trace, value);
        }
        public bool svs_getPULSECONFIG(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_GetPulseBooleans(sysvarlbs.PULSECONFIG, channel, trace);
	        return tmp;
        }
        public void svs_setPULSEUSEDESCAPDUR(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetPulseBooleans(sysvarlbs.PULSEUSEDESCAPDUR, channel, trace, value);
        }
        public bool svs_getPULSEUSEDESCAPDUR(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_GetPulseBooleans(sysvarlbs.PULSEUSEDESCAPDUR, channel, trace);
	        return tmp;
        }
        public void svs_setPULSEGENENABLE(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetPulseBooleans(sysvarlbs.PULSEGENENABLE, channel, trace, value);
        }
        public bool svs_getPULSEGENENABLE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_GetPulseBooleans(sysvarlbs.PULSEGENENABLE, channel, trace);
	        return tmp;
        }
        public void svs_setPULSEGENINVPOLARITY(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetPulseBooleans(sysvarlbs.PULSEGENINVPOLARITY, channel, trace, value);
        }
        public bool svs_getPULSEGENINVPOLARITY(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_GetPulseBooleans(sysvarlbs.PULSEGENINVPOLARITY, channel, trace);
	        return tmp;
        }
        /// <summary>
        /// Also routed through the pulse helpers; the marker argument is not passed, so only
        /// channel and trace reach the helper.
        /// </summary>
        public void svs_setZOOMMARKONOFF(int channel, int trace, int marker, int port, int reg, bool value) {
	        svs_SetPulseBooleans(sysvarlbs.ZOOMMARKONOFF, channel, trace, value);
        }
        public bool svs_getZOOMMARKONOFF(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = svs_GetPulseBooleans(sysvarlbs.ZOOMMARKONOFF, channel, trace);
	        return tmp;
        }
        /// <summary>
        /// Diagnostics entries act on the instrument-wide IF digitizer troubleshooting object, and
        /// no selector argument is used.
        /// </summary>
        public void svs_setDIGITIZERMODE(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.Diagnostics.IFDigitizerTroubleShooting.TRModeEnabled = value;
        }
        public bool svs_getDIGITIZERMODE(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.Diagnostics.IFDigitizerTroubleShooting.TRModeEnabled;
	        return tmp;
        }
        /// <summary>
        /// AutoControlEnabled and AAFControlAEnabled are separate properties of the same AAFControl
        /// object. This code sets each one alone and imposes no dependency between them.
        /// </summary>
        public void svs_setDIGAAFILTERCONTROL(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.Diagnostics.IFDigitizerTroubleShooting.AAFControl.AutoControlEnabled = value;
        }
        public bool svs_getDIGAAFILTERCONTROL(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.Diagnostics.IFDigitizerTroubleShooting.AAFControl.AutoControlEnabled;
	        return tmp;
        }
        public void svs_setDIGAAFILTERCHANA(int channel, int trace, int marker, int port, int reg, bool value) {
	        mts.Diagnostics.IFDigitizerTroubleShooting.AAFControl.AAFControlAEnabled = value;
        }
        public bool svs_getDIGAAFILTERCHANA(int channel, int trace, int marker, int port, int reg) {
	        bool tmp;
	        tmp = mts.Diagnostics.IFDigitizerTroubleShooting.AAFControl.AAFControlAEnabled;
	        return tmp;
        }
    }
}
