/*
 * Exposes instrument settings as integer system variables through paired svs_set/svs_get methods
 * that share one parameter shape (channel, trace, marker, port, reg, plus value for setters). Each
 * method walks from the shared mts object or from svs_channelptr, svs_traceptr or
 * svs_rfcalibratorptr down to one middle-tier property, casting the integer to or from that
 * property's enum or numeric type. Setters and getters in a pair normally address the same
 * property, so a value written through one reads back through the other. No state is kept here
 * between calls; each call re-resolves its objects, so the current channel setup is always what
 * gets read or written. Most methods ignore the trace, marker, port and reg arguments, and the
 * pulse and optical ones hand their work to shared helpers keyed by a register id or a string tag.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace SystemVariables
{
    public partial class SYSVars
    {
        #region  Moudular Bla bla bla

        //<11.9>TS3739LOMULT(5,-1,-1,1,0)

        public void svs_setTS3739LOMULT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Only channel is used; trace, marker, port and reg are accepted so the method matches
            // the common set signature and are otherwise ignored.
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            // The transmission/reflection object is cast to IApplication to reach ModularSetup; an
            // explicit interface cast throws InvalidCastException if the object does not implement
            // it.
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            // ModularSetup is viewed as IExternalModuleTestBandEq for the LO multiplier and
            // divider, while the band and VDI methods below view the same ModularSetup as
            // IExternalModuleTestBandSetup.
            AC_MiddleTierPublic.IExternalModuleTestBandEq modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandEq)trcptr.ModularSetup;
            // The integer is stored as given with no range check here, so any limits on the
            // multiplier are left to the setup object.
            modsetupptr.LOMult = value;
        }

        //<11.9>TS3739LOMULT?(5,-1,-1,1,0)
        public int svs_getTS3739LOMULT(int channel, int trace, int marker, int port, int reg)
        {
            // Resolves the same chain as the setter on every call, so it reports whatever
            // ModularSetup the channel holds right now.
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            AC_MiddleTierPublic.IExternalModuleTestBandEq modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandEq)trcptr.ModularSetup;

            // Returns the stored multiplier directly; it is already an int, so no conversion is
            // applied.
            return modsetupptr.LOMult;
            
        }

        //<11.9>TS3739LODIV(5,-1,-1,1,0)
        public void svs_setTS3739LODIV(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Same lookup chain as the LOMult setter; only the target property differs.
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            AC_MiddleTierPublic.IExternalModuleTestBandEq modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandEq)trcptr.ModularSetup;
            // Written without validation, in the same way as LOMult.
            modsetupptr.LODiv = value;
        }

        //<11.9>TS3739LODIV?(5,-1,-1,1,0)
       public int svs_getTS3739LODIV(int channel, int trace, int marker, int port, int reg)
        {
            // Mirrors the LODiv setter so that a value written there reads back here unchanged.
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            AC_MiddleTierPublic.IExternalModuleTestBandEq modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandEq)trcptr.ModularSetup;

            return modsetupptr.LODiv;
        }

        /// <summary>
        /// sets the TestSetBand enum value (maps to an int in the vba part)
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="marker"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        /// <param name="value"></param>
        public void svs_setTS3739IDOML(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Uses the IExternalModuleTestBandSetup view of ModularSetup, which carries BandId,
            // VDIBandId and VDITestSetAccess.
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            // The cast fails with InvalidCastException if ModularSetup does not implement this
            // interface.
            AC_MiddleTierPublic.IExternalModuleTestBandSetup modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandSetup)trcptr.ModularSetup;
            // C# allows any integer to be cast to an enum, including values the enum does not
            // define, so an out-of-range value is passed on to BandId as is.
            modsetupptr.BandId = (AC_MiddleTierPublic.TestSetConst.TestSetBand) value;
        }

        /// <summary>
        /// this function returns the TestSetBand enum value which maps to an int in the 
        /// vba part.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="marker"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        public int svs_getTS3739IDOML(int channel, int trace, int marker, int port, int reg)
        {
            // Re-resolves the channel's ModularSetup the same way the setter does.
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            AC_MiddleTierPublic.IExternalModuleTestBandSetup modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandSetup)trcptr.ModularSetup;
            
            // Casting the enum back to int returns the same number that was written, so the
            // set/get pair round-trips.
            return (int)modsetupptr.BandId;
        }

        /// <summary>
        /// Writes the VDI band id through the same band-setup view that the BandId methods use.
        /// </summary>
        public void svs_setTS3739IDVDI(int channel, int trace, int marker, int port, int reg, int value)
        {
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            AC_MiddleTierPublic.IExternalModuleTestBandSetup modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandSetup)trcptr.ModularSetup;
            // The integer is cast to VDITestSetBand without a check, so undefined values reach the
            // property unchanged.
            modsetupptr.VDIBandId = (AC_MiddleTierPublic.TestSetConst.VDITestSetBand)value;

        }

        /// <summary>
        /// Reads back the VDI band id as the integer value of its enum.
        /// </summary>
        public int svs_getTS3739IDVDI(int channel, int trace, int marker, int port, int reg)
        {
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            AC_MiddleTierPublic.IExternalModuleTestBandSetup modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandSetup)trcptr.ModularSetup;

            return (int)modsetupptr.VDIBandId;
        }

        /// <summary>
        /// The TS3739 VDI model setter reaches the module type through ModularSetup, whereas the
        /// TS3738 version below goes through TestSet.
        /// </summary>
        public void svs_setTS3739VDIMODEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            AC_MiddleTierPublic.IExternalModuleTestBandSetup modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandSetup)trcptr.ModularSetup;
            // VDITestSetAccess is read first, then its ModuleType is assigned, so a null
            // VDITestSetAccess would end in a NullReferenceException.
            modsetupptr.VDITestSetAccess.ModuleType = (AC_MiddleTierPublic.MTEnum.VDIModuleType)value;
        }

        /// <summary>
        /// Reads ModuleType through ModularSetup, the same route the TS3739 setter writes to.
        /// </summary>
        public int svs_getTS3739VDIMODEL(int channel, int trace, int marker, int port, int reg)
        {
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)chanptr.TransmisionReflection;
            AC_MiddleTierPublic.IExternalModuleTestBandSetup modsetupptr = (AC_MiddleTierPublic.IExternalModuleTestBandSetup)trcptr.ModularSetup;

            return (int)modsetupptr.VDITestSetAccess.ModuleType;
        }

        // value passed in is a VBA-MMSetupConst.RceiverConfig
        public void svs_setTS3739RECVR(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The setter delegates to svs_SetModularBBRecvr with only channel and value, while the
            // getter below reads ModularSetup.RcvrConfig directly, so the pair can only round-trip
            // if that helper stores the value there.
            svs_SetModularBBRecvr(channel, value);
        }

        public int svs_getTS3739RECVR(int channel, int trace, int marker, int port, int reg)
        {
            // One expression: channel, transmission/reflection, IApplication cast, ModularSetup,
            // RcvrConfig, then an int cast of the result.
            return (int)((AC_MiddleTierPublic.IApplication)svs_channelptr(channel).TransmisionReflection).ModularSetup.RcvrConfig;
        }

        /// <summary>
        /// The TS3738 pair works on the IApplication's TestSet object instead of ModularSetup.
        /// </summary>
        public void svs_setTS3738VDIMODEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            // TestSet is cast to IExternalModuleTestBandSetup before its
            // VDITestSetAccess.ModuleType is set from the integer.
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)svs_channelptr(channel).TransmisionReflection;
            ((AC_MiddleTierPublic.IExternalModuleTestBandSetup)trcptr.TestSet).VDITestSetAccess.ModuleType = (AC_MiddleTierPublic.MTEnum.VDIModuleType)(value);
        }

        /// <summary>
        /// Reads ModuleType along the same TestSet route the TS3738 setter uses.
        /// </summary>
        public int svs_getTS3738VDIMODEL(int channel, int trace, int marker, int port, int reg)
        {
            // All casts sit in a single expression; a failing interface cast at any step throws
            // before any value is returned.
            return (int)((AC_MiddleTierPublic.IExternalModuleTestBandSetup)((AC_MiddleTierPublic.IApplication)svs_channelptr(channel).TransmisionReflection).TestSet).VDITestSetAccess.ModuleType;
        }

        // values are in MMSetupConst
        public void svs_setTS3738RECVR(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Resolves the IApplication once, then writes TestSet.RcvrConfig directly rather than
            // through a helper as the TS3739 receiver setter does.
            AC_MiddleTierPublic.IApplication trcptr = (AC_MiddleTierPublic.IApplication)svs_channelptr(channel).TransmisionReflection;
            // The value is cast to BBMMWaveRcvrConfig, so the integer must match that enum's
            // numbering.
            trcptr.TestSet.RcvrConfig = (AC_MiddleTierPublic.MTEnum.BBMMWaveRcvrConfig)value;
        }

        public int svs_getTS3738RECVR(int channel, int trace, int marker, int port, int reg)
        {
            // Returns TestSet.RcvrConfig as an integer, which is what the setter above writes.
            return (int)((AC_MiddleTierPublic.IApplication)svs_channelptr(channel).TransmisionReflection).TestSet.RcvrConfig;
        }

        public void svs_setMMMODLEVTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Unlike most setters here, trace is passed on together with channel and value to
            // svs_modularmmSrcLeveling.
            svs_modularmmSrcLeveling(channel, trace, value);
        }

        public int svs_getMMMODLEVTYPE(int channel, int trace, int marker, int port, int reg)
        {
           // svs_modularmmctrlptr is resolved from both channel and trace and cast to
           // IModularExtModuleCtrl to reach SourceLevelingType.
           AC_MiddleTierPublic.IModularExtModuleCtrl modrfctrl = (AC_MiddleTierPublic.IModularExtModuleCtrl)svs_modularmmctrlptr(channel,trace);
            return (int)modrfctrl.SourceLevelingType;
        }

        public void svs_setAPPLMEAS(int channel, int trace, int marker, int port, int reg, int value)
        {
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            // ApplicationMeasurementType lives on the channel object itself, so no
            // transmission/reflection lookup is needed.
            chanptr.ApplicationMeasurementType = (AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum) value;
        }

        public int svs_getAPPLMEAS(int channel, int trace, int marker, int port, int reg)
        {
            AC_MiddleTierPublic.IChannel chanptr = svs_channelptr(channel);
            // Returns the channel's application measurement type as an integer.
            return (int)chanptr.ApplicationMeasurementType;
        }

        public void svs_setTS3739ALCLEVTYP(int channel, int trace, int marker, int port, int reg, int value)
        {
            // ALC leveling settings sit on mts.Diagnostics.HardwareCal, which is not resolved per
            // channel, so every channel argument writes the same object.
            mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.LevelingType = (AC_MiddleTierPublic.MTEnum.mmWaveAlcSourceLevelingType)value;
        }

        public int svs_getTS3739ALCLEVTYP(int channel, int trace, int marker, int port, int reg)
        {
           // Reads the shared ALC leveling type back; channel is not consulted.
           return (int)mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.LevelingType;
        }

        public void svs_setTS3739ALCMOD(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Sets the mode of the ALC cal input setup on the same shared diagnostics object.
            mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CalInputSetup.Mode = (AC_MiddleTierPublic.MTEnum.ModMMAlcCalSetupMode) value;
        }

        public int svs_getTS3739ALCMOD(int channel, int trace, int marker, int port, int reg)
        {
            return (int) mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CalInputSetup.Mode;
        }

        public int svs_getTS3739ALCNUMPOINT(int channel, int trace, int marker, int port, int reg)
        {
           // Reports the number of entries held by the ALC cal input setup; the result is already
           // an int.
           return mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CalInputSetup.NumberOfEntries;
        }

        public int svs_getTS3739ALCCAL(int channel, int trace, int marker, int port, int reg)
        {
            // The port argument is taken as 1-based and shifted before the cast, so port 1 becomes
            // PortNumberEnum value 0 and port 2 becomes value 1; port 0 would become -1.
            return (int)svs_mmilevelingcal((AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port-1));
        }

        public void svs_setHCPRTTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The hard-copy print type is a single value on mts and does not depend on channel or
            // trace.
            mts.HardCopyPrintType = (AC_MiddleTierPublic.MTEnum.HardCopyPrintType) value;
        }

        public int svs_getHCPRTTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)mts.HardCopyPrintType;
        }

        public void svs_setHCTYPELOGO(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The setter casts to logoTypeEnum before handing the value to svs_SetLogoType.
            svs_SetLogoType((AC_MiddleTierPublic.MTEnum.logoTypeEnum)value);
        }

        public int svs_getHCTYPELOGO(int channel, int trace, int marker, int port, int reg)
        {
            // svs_GetLogoType already yields a value that can be returned as int without a cast.
            return svs_GetLogoType();
        }

        public void svs_setNFIGUREPOSTP(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Noise-figure post-processing is stored per trace, so both channel and trace select
            // the target through svs_traceptr.
            svs_traceptr(channel, trace).NoiseFigurePostProcessing = (AC_MiddleTierPublic.MTEnum.NoiseFigurePostProcessingEnum) value;          
        }

        public int svs_getNFIGUREPOSTP(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the value back from the same trace object the setter writes to.
            return (int) svs_traceptr(channel, trace).NoiseFigurePostProcessing;
        }

        public void svs_setNFRMSPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // This setting is reached through the channel's CurrentApplication and its linear
            // sweep CW mode, not through TransmisionReflection.
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.CwMode.NoiseFigureRMSNumPoints = value;
        }

        public int svs_getNFRMSPOINTS(int channel, int trace, int marker, int port, int reg)
        {
           return svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.CwMode.NoiseFigureRMSNumPoints;
        }

        public int svs_getDOSELFTEST(int channel, int trace, int marker, int port, int reg)
        {
            // Reading this variable runs svs_perform_selftest for the channel and returns its
            // integer result, so each read triggers the action again.
            return svs_perform_selftest(channel);
        }

        public void svs_setCOMMANDLANG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The remote command language is a single setting on mts.gpibData and is independent
            // of channel.
            mts.gpibData.CmdLanguage = (AC_MiddleTierPublic.MTEnum.RemoteLanguageSel) value;
        }

        public int svs_getCOMMANDLANG(int channel, int trace, int marker, int port, int reg)
        {
            // Returns the current command language as the integer value of its enum.
            return (int)mts.gpibData.CmdLanguage;
        }

        public int svs_getINITIALELAPSED(int channel, int trace, int marker, int port, int reg)
        {
            // Returns the stored ElapsedSeconds value from mts through an explicit int cast;
            // nothing is computed at call time.
            return (int)mts.ElapsedSeconds;
        }

        public int svs_getCURRENTELAPSED(int channel, int trace, int marker, int port, int reg)
        {
            // Computed live from the local clock: a turn-on time 1 h 2 min 3.8 s ago gives
            // TotalSeconds 3723.8, which the int cast truncates to 3723; a LastTurnonTime later
            // than Now yields a negative result.
            return (int)(System.DateTime.Now - mts.LastTurnonTime).TotalSeconds;
        }

        #endregion

        // a function call handles sending in the registers, instead of using a gregantuan switch statement every time
        // which left it largely underneath most of the intellisense scrollbars :)
        public void svs_setPULSEMMODE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The sysvarlbs id selects which pulse setting svs_SetPulseIntegers writes; channel,
            // trace and value are forwarded and marker, port and reg are dropped.
            svs_SetPulseIntegers(sysvarlbs.PULSEMMODE, channel, trace, value);
        }

        public int svs_getPULSEMMODE(int channel, int trace, int marker, int port, int reg)
        {
            // The getter must pass the same sysvarlbs id as its setter for the pair to address the
            // same pulse setting.
            return svs_GetPulseIntegers(sysvarlbs.PULSEMMODE, channel, trace);
        }

        //TRIG:TYPE
        public void svs_setPULSESYNCTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Same helper, selected by the PULSESYNCTYPE id.
            svs_SetPulseIntegers(sysvarlbs.PULSESYNCTYPE, channel, trace, value);
        }

        public int svs_getPULSESYNCTYPE(int channel, int trace, int marker, int port, int reg)
        {
            // Reads back the setting chosen by the PULSESYNCTYPE id.
            return svs_GetPulseIntegers(sysvarlbs.PULSESYNCTYPE, channel, trace);
        }

        //TRIG:LIMIT
        public void svs_setPULSERCVTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Same helper, selected by the PULSERCVTYPE id.
            svs_SetPulseIntegers(sysvarlbs.PULSERCVTYPE, channel, trace, value);
        }

        //TRIG:LIMIT
        public int svs_getPULSERCVTYPE(int channel, int trace, int marker, int port, int reg)
        {
            // Reads back the setting chosen by the PULSERCVTYPE id.
            return svs_GetPulseIntegers(sysvarlbs.PULSERCVTYPE, channel, trace);
        }

        //PEDIT:1:8756:PULSE:GEN:MODE
        public void svs_setPULSEGENMODE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Forwards to the shared pulse helper using the PULSEGENMODE id.
            svs_SetPulseIntegers(sysvarlbs.PULSEGENMODE, channel, trace, value);
        }

        public int svs_getPULSEGENMODE(int channel, int trace, int marker, int port, int reg)
        {
            // Reads back the setting chosen by the PULSEGENMODE id.
            return svs_GetPulseIntegers(sysvarlbs.PULSEGENMODE, channel, trace);
        }

        //PEDIT:1:8756:PULSE:CONTINUOUS:PPOINTS
        public void svs_setPULSECONTPROFPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Forwards to the shared pulse helper using the PULSECONTPROFPOINTS id.
            svs_SetPulseIntegers(sysvarlbs.PULSECONTPROFPOINTS, channel, trace, value);
        }

        public int svs_getPULSECONTPROFPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetPulseIntegers(sysvarlbs.PULSECONTPROFPOINTS, channel, trace);
        }

        //PEDIT:1:8756:PULSE:NUMBER?
        public void svs_setNUMOFBURSTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Forwards to the shared pulse helper using the NUMOFBURSTS id.
            svs_SetPulseIntegers(sysvarlbs.NUMOFBURSTS, channel, trace, value);
        }

        public int svs_getNUMOFBURSTS(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetPulseIntegers(sysvarlbs.NUMOFBURSTS, channel, trace);
        }

        //PEDIT:1:8756:PULSE:DEFINE
        public void svs_setPULSENUMOFPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Forwards to the shared pulse helper using the PULSENUMOFPOINTS id.
            svs_SetPulseIntegers(sysvarlbs.PULSENUMOFPOINTS, channel, trace, value);
        }

        public int svs_getPULSENUMOFPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetPulseIntegers(sysvarlbs.PULSENUMOFPOINTS, channel, trace);
        }

        //PEDIT:1:8756:PULSE:WIDTH
        public void svs_setPULSENUMOFPULSES(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Forwards to the shared pulse helper using the PULSENUMOFPULSES id.
            svs_SetPulseIntegers(sysvarlbs.PULSENUMOFPULSES, channel, trace, value);
        }

        public int svs_getPULSENUMOFPULSES(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetPulseIntegers(sysvarlbs.PULSENUMOFPULSES, channel, trace);
        }

        #region Adaquisition commands
        /// <summary>
        /// Read both eSync temperature sensors.
        /// Returns an integer representing: 99 - Temperature below -64°C.  1 - Overall temperature ok.
        /// 2 - one or both temperatures are above -9°C but below 16°C. 4 - one or both temperatures are
        /// above 16°C but below 56°C.  8 - at least one of the temperatures is 56°C or above.  This allows
        /// user to determine a temperature dependant fault as being due to overheating of the digitizer.
        /// If SysVars1_DIGTEMPERATURE? is returned as 8, then this is likely to be the trigger of what is
        /// displayed in the Measurement Status Window: 'FWGen error -38:'.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="marker"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        /// <returns></returns>
        public int svs_getDIGTEMPERATURE(int channel, int trace, int marker, int port, int reg)
        {
            // 99 - Temperature below -64°C.  1 - Overall temperature ok.
            // 2 - one or both temperatures are above -9°C but below 16°C. 4 - one or both temperatures are
            // above 16°C but below 56°C.  8 - at least one of the temperatures is 56°C or above.
            return svs_read_digitizer_temperature();
        }
        #endregion

        #region IFDigitizerTroubleShooting
        /// <summary>
        /// The digitizer gains are unsigned in the middle tier, so the int value is converted on
        /// the way in and out.
        /// </summary>
        public void svs_setDIGIFCALGAIN(int channel, int trace, int marker, int port, int reg, int value)
        {
            // In the default unchecked context a negative value wraps on the uint cast, so -1 is
            // stored as 4294967295.
            mts.Diagnostics.IFDigitizerTroubleShooting.IFCalControl.Gain = (uint) value;          
        }

        public int svs_getDIGIFCALGAIN(int channel, int trace, int marker, int port, int reg)
        {
            // The int cast of the uint maps values above 2147483647 back to negatives, so a stored
            // 4294967295 reads as -1 and the wrap round-trips.
            return (int) mts.Diagnostics.IFDigitizerTroubleShooting.IFCalControl.Gain;          
        }

        public void svs_setDIGMODGAIN(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Same unsigned conversion as the IF cal gain, applied to the modulation control gain.
            mts.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.Gain = (uint) value;
        }

        public int svs_getDIGMODGAIN(int channel, int trace, int marker, int port, int reg)
        {
            return (int) mts.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.Gain;
        }

        public void svs_setDIGGAINA1(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The A1, A2, B1 and B2 gains all sit on GainRangingControl and use the same uint
            // conversion.
            mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.A1Gain = (uint) value;
        }

        public int svs_getDIGGAINA1(int channel, int trace, int marker, int port, int reg)
        {
            return (int) mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.A1Gain;
        }

        public void svs_setDIGGAINA2(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The uint cast wraps negatives here in the same way as for A1.
            mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.A2Gain = (uint)value;
        }

        public int svs_getDIGGAINA2(int channel, int trace, int marker, int port, int reg)
        {
            return (int) mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.A2Gain;
        }

        public void svs_setDIGGAINB1(int channel, int trace, int marker, int port, int reg, int value)
        {
            // B1 gain follows the same unsigned conversion as the A gains.
            mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.B1Gain = (uint) value;
        }

        public int svs_getDIGGAINB1(int channel, int trace, int marker, int port, int reg)
        {
            return (int) mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.B1Gain;
        }

        public void svs_setDIGGAINB2(int channel, int trace, int marker, int port, int reg, int value)
        {
            // B2 gain follows the same unsigned conversion as the A gains.
            mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.B2Gain = (uint) value;
        }

        public int svs_getDIGGAINB2(int channel, int trace, int marker, int port, int reg)
        {
            return (int) mts.Diagnostics.IFDigitizerTroubleShooting.GainRangingControl.B2Gain;
        }

        public int svs_getDIGSTATCHECK(int channel, int trace, int marker, int port, int reg)
        {
            // Reading this variable runs svs_IFDigitizerStatusCheck and returns its integer
            // result; no channel is involved.
            return svs_IFDigitizerStatusCheck();
        }
        #endregion

        public int svs_getENHMATCALIB(int channel, int trace, int marker, int port, int reg)
        {
            // Reading this variable runs svs_perform_hybrid_enhanced_match_calibration for the
            // channel and returns its integer result.
            return svs_perform_hybrid_enhanced_match_calibration(channel);
        }

        public void svs_setENHMATEXTENMOD(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The integer is cast to OutputRefPlaneDifType first, and the enum value is then
            // stored on the channel's hybrid enhanced match cal.
            AC_MiddleTierPublic.MTEnum.OutputRefPlaneDifType outputref = (AC_MiddleTierPublic.MTEnum.OutputRefPlaneDifType)value;
            // svs_rfcalibratorptr resolves the calibrator for the channel on each call, so the
            // value lands on that channel's calibrator.
            svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.RefPlaneDifType = outputref;
        }

        public int svs_getENHMATEXTENMOD(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.RefPlaneDifType;
        }

        public void svs_setENHMATTLINEDIELTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The dielectric type sits on the TLine of the hybrid enhanced match cal and is cast
            // to DielectricEnum without a range check.
            svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.DielectricType = (AC_MiddleTierPublic.MTEnum.DielectricEnum)value;
        }

        public int svs_getENHMATTLINEDIELTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.DielectricType;
        }

        public void svs_setMIXATTEN(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The mixer receiver cal attenuator is a plain int and is stored without conversion.
            svs_rfcalibratorptr(channel).MixerRcvrCalPowerSettings.Attenuator = value;
        }

        public int svs_getMIXATTEN(int channel, int trace, int marker, int port, int reg)
        {
            return svs_rfcalibratorptr(channel).MixerRcvrCalPowerSettings.Attenuator;
        }

        // inport must be one the characterized ports for the selected cal type
        public int svs_getGETPORTCONN(int channel, int trace, int marker, int port, int reg)
        {
            // Uses channel, a fixed 2 and the reg argument; the port argument is not used, and
            // this method differs from the gender query only by the final true.
            return svs_getport_connector(channel, 2, reg, true);
        }

        // inport must be one the characterized ports for the selected cal type
        public int svs_getGETPORTGENDER(int channel, int trace, int marker, int port, int reg)
        {
            // Same call as the connector query with the final boolean false.
            return svs_getport_connector(channel, 2, reg, false);
        }

        public int svs_getGETMICROCONN(int channel, int trace, int marker, int port, int reg)
        {
            // Passes the channel with the same fixed 2 used by the connector and gender queries.
            return svs_get_microstrip_connectortype(channel, 2);
        }

        public int svs_getGETMICROID(int channel, int trace, int marker, int port, int reg)
        {
            // Reads MicrostripKitId straight from the channel's calibrator and casts it to int.
            return (int)svs_rfcalibratorptr(channel).MicrostripKitId;
        }

        public int svs_getRFCWGKITIDID(int channel, int trace, int marker, int port, int reg)
        {
            // Returns svs_get_waveguidekit_type for the channel without further conversion.
            return svs_get_waveguidekit_type(channel);
        }

        #region Opticals

        //OEPSELECT
        public void svs_setEOPORTSELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The EO two-port measurement object is cast to IOpticalMeasurement to reach
            // EOPortSelection; the integer is then cast to CalPort.
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement;
            optmeasptr.EOPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }

        public int svs_getEOPORTSELECT(int channel, int trace, int marker, int port, int reg)
        {
            // Reads EOPortSelection back from the same EO two-port object.
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement;
            return (int)optmeasptr.EOPortSelection;
        }

        //OEOSELECT
        public void svs_setOEPORTSELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Uses the OE two-port measurement object but writes its EOPortSelection property, the
            // same property name the EO pair uses.
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement;
            optmeasptr.EOPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }

        public int svs_getOEPORTSELECT(int channel, int trace, int marker, int port, int reg)
        {
            // Reads EOPortSelection of the OE two-port object, matching the setter.
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement;
            return (int)optmeasptr.EOPortSelection;
        }

        //GOPSELECT
        public void svs_setGOPORTSELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Also starts from the OE two-port object, but writes the EOPortSelection of its
            // nested MeasureEO, a separate setting from the one the OE pair writes.
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement;
            optmeasptr.MeasureEO.EOPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }

        public int svs_getGOPORTSELECT(int channel, int trace, int marker, int port, int reg)
        {
            // Reads MeasureEO.EOPortSelection, the target of the setter above.
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement;
            return (int)optmeasptr.MeasureEO.EOPortSelection;
        }

        //EOMEASURE
        public int svs_getEOMEASCALIBRATE(int channel, int trace, int marker, int port, int reg)
        {
            // Reading this variable calls CalculateErrorTerm on the EO two-port measurement each
            // time and returns only the ErrorCode of the result as an int.
            return (int)svs_channelptr(channel).TransmisionReflection.EO2PortMeasurement.CalculateErrorTerm().ErrorCode;
        }

        //OEMEASURE
        public int svs_getOEMEASCALIBRATE(int channel, int trace, int marker, int port, int reg)
        {
            // Same pattern on the OE two-port measurement: the error term is recalculated on every
            // read.
            return (int)svs_channelptr(channel).TransmisionReflection.OE2PortMeasurement.CalculateErrorTerm().ErrorCode;
        }

        // OEMEASCHARACTERIZE
        public int svs_getOEMEASCHARACTERIZE(int channel, int trace, int marker, int port, int reg)
        {
            // Delegates to svs_GoMeasureEO with false; the four-port variant below calls it with
            // true.
            return svs_GoMeasureEO(channel, false);
        }


        //EOMCONF4
        public void svs_setEO4PORTCONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The string tag tells svs_SetEOOEConfiguration which measurement to configure; "EOM"
            // here pairs with the getter that reads EO4PortMeasurement.ConfigSelection.
            svs_SetEOOEConfiguration(channel, value, "EOM");
        }

        public int svs_getEO4PORTCONFIG(int channel, int trace, int marker, int port, int reg)
        {
            // Reads ConfigSelection directly instead of going back through the helper.
            return (int)svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.ConfigSelection;
        }

        //EOMEO4
        public void svs_setEO4PORTEOSELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // svs_SetOpticalPortSelection takes a measurement tag and a side tag; "EOM" with "EO"
            // pairs with the getter below that reads EO4PortMeasurement.EOPortSelection.
            svs_SetOpticalPortSelection(channel, value, "EOM", "EO");
        }

        public int svs_getEO4PORTEOSELECT(int channel, int trace, int marker, int port, int reg)
        {
            // Reads EOPortSelection through the IOpticalMeasurement view of the EO four-port
            // object.
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement;
            return (int)optmeasptr.EOPortSelection;
        }

        //EOMOE4
        public void svs_setEO4PORTOESELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The "OE" side tag pairs with the getter reading EO4PortMeasurement.OEPortSelection.
            svs_SetOpticalPortSelection(channel, value, "EOM", "OE");
        }

        public int svs_getEO4PORTOESELECT(int channel, int trace, int marker, int port, int reg)
        {
            // OEPortSelection is read directly on the EO four-port object without the interface
            // cast used for EOPortSelection.
            return (int)svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.OEPortSelection;
        }

        //OEMCONF4
        public void svs_setOE4PORTCONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // "OEM" pairs with the getter that reads OE4PortMeasurement.ConfigSelection.
            svs_SetEOOEConfiguration(channel, value, "OEM");
        }

        public int svs_getOE4PORTCONFIG(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.ConfigSelection;
        }

        //OEMEO4
        public void svs_setOE4PORTEOSELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // "OEM" with "EO" pairs with the getter reading OE4PortMeasurement.EOPortSelection.
            svs_SetOpticalPortSelection(channel, value, "OEM", "EO");
        }

        public int svs_getOE4PORTEOSELECT(int channel, int trace, int marker, int port, int reg)
        {
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement;
            return (int)optmeasptr.EOPortSelection;
        }

        //OEMOE4
        public void svs_setOE4PORTOESELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // "OEM" with "OE" pairs with the getter reading OE4PortMeasurement.OEPortSelection.
            svs_SetOpticalPortSelection(channel, value, "OEM", "OE");
        }

        public int svs_getOE4PORTOESELECT(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.OEPortSelection;
        }

        //OEMGCONF4
        public void svs_setOE4MEASCONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // "GOM" pairs with the getter that reads the MeasureEO.ConfigSelection nested inside
            // OE4PortMeasurement, not the OE4 object's own configuration.
            svs_SetEOOEConfiguration(channel, value, "GOM");
        }

        public int svs_getOE4MEASCONFIG(int channel, int trace, int marker, int port, int reg)
        {
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement;
            // Reads the configuration of the nested MeasureEO, the setting the "GOM" tag
            // addresses.
            return (int)optmeasptr.MeasureEO.ConfigSelection;
        }

        //OEMGEO4
        public void svs_setOE4MEASEOSELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // "GOM" with "EO" pairs with the getter reading
            // OE4PortMeasurement.MeasureEO.EOPortSelection.
            svs_SetOpticalPortSelection(channel, value, "GOM", "EO");
        }

        public int svs_getOE4MEASEOSELECT(int channel, int trace, int marker, int port, int reg)
        {
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement;
            // Reads the EO port selection of the nested MeasureEO.
            return (int)optmeasptr.MeasureEO.EOPortSelection;
        }

        //OEMGOE4
        public void svs_setOE4MEASOESELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // "GOM" with "OE" pairs with the getter reading MeasureEO.OEPortSelection.
            svs_SetOpticalPortSelection(channel, value, "GOM", "OE");
        }

        public int svs_getOE4MEASOESELECT(int channel, int trace, int marker, int port, int reg)
        {
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement;
            return (int)optmeasptr.MeasureEO.OEPortSelection;
        }

        //EOMEASURE4
        public int svs_getEO4PORTCALIBRATE(int channel, int trace, int marker, int port, int reg)
        {
            // The four-port error term takes a measurement type; the EO four-port read passes
            // Calibration, and each read recalculates it.
            return (int)svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.CalculateErrorTerm(AC_MiddleTierPublic.MTEnum.FourPortMeasurementType.Calibration).ErrorCode;
        }

        //OEMEASURE4
        public int svs_getOE4PORTCALIBRATE(int channel, int trace, int marker, int port, int reg)
        {
            // The OE four-port read passes Measure rather than Calibration, unlike the EO and OO
            // four-port reads.
            return (int)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.CalculateErrorTerm(AC_MiddleTierPublic.MTEnum.FourPortMeasurementType.Measure).ErrorCode;
        }

        // OEMEASCHARACTERIZE
        public int svs_getOE4MEASCHARACTERIZE(int channel, int trace, int marker, int port, int reg)
        {
            // Same helper as the two-port characterize read, called with true.
            return svs_GoMeasureEO(channel, true);
        }

        // OOAMPLITUDETYPE
        public void svs_setOOAMPLITUDETYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The amplitude definition sits on OpticalMeasurements of the channel's
            // transmission/reflection object and is cast to OOAmplitudeDefinition.
            svs_channelptr(channel).TransmisionReflection.OpticalMeasurements.OOAmplitudeDefinition = (AC_MiddleTierPublic.MTEnum.OOAmplitudeDefinition)value;
        }

        public int svs_getOOAMPLITUDETYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).TransmisionReflection.OpticalMeasurements.OOAmplitudeDefinition;
        }

        //OOPSELECT
        public void svs_setOOPORTSELECT(int channel, int trace, int marker, int port, int reg, int value)
        { 
            // Follows the same pattern as the EO and OE two-port selects, applied to the OO
            // two-port measurement's EOPortSelection.
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement;
            optmeasptr.EOPortSelection = (AC_MiddleTierPublic.MTEnum.CalPort)value;
        }

        public int svs_getOOPORTSELECT(int channel, int trace, int marker, int port, int reg)
        {
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement;
            return (int)optmeasptr.EOPortSelection;
        }

        //OOMEASURE
        public int svs_getOOMEASCALIBRATE(int channel, int trace, int marker, int port, int reg)
        {
            // Each read recalculates the OO two-port error term and returns its ErrorCode.
            return (int)svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.CalculateErrorTerm().ErrorCode;
        }

        //OOMEASEOCHARACTERIZE
        public int svs_getOOMEASEOCHARACTERIZE(int channel, int trace, int marker, int port, int reg)
        {
            // Reading this variable runs svs_OOPopulateMeasureEOProperties for the channel and
            // returns its integer result.
            return svs_OOPopulateMeasureEOProperties(channel);      
        }

        // OOMEASOECHARACTERIZE
        public int svs_getOOMEASOECHARACTERIZE(int channel, int trace, int marker, int port, int reg)
        {
            // The OE counterpart, run through svs_OOPopulateMeasureOEProperties.
            return svs_OOPopulateMeasureOEProperties(channel);
        }

        // OOEO4
        public void svs_setOO4PORTEOSELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // "OOM" with "EO" pairs with the getter reading OO4PortMeasurement.EOPortSelection.
            svs_SetOpticalPortSelection(channel, value, "OOM", "EO");
        }

        public int svs_getOO4PORTEOSELECT(int channel, int trace, int marker, int port, int reg)
        {
            AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement optmeasptr = (AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement;
            return (int)optmeasptr.EOPortSelection;
        }

        // OOOE4
        public void svs_setOO4PORTOESELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // "OOM" with "OE" pairs with the getter reading OO4PortMeasurement.OEPortSelection.
            svs_SetOpticalPortSelection(channel, value, "OOM", "OE");
        }

        public int svs_getOO4PORTOESELECT(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OEPortSelection;
        }

        // OOMEASURE4
        public int svs_getOO4PORTCALIBRATE(int channel, int trace, int marker, int port, int reg)
        {
            // Like the EO four-port read, this passes Calibration to CalculateErrorTerm and
            // recalculates on each read.
            return (int)svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.CalculateErrorTerm(AC_MiddleTierPublic.MTEnum.FourPortMeasurementType.Calibration).ErrorCode;
        }

        // OOMEASEOCHARACTERIZE
        public int svs_getOO4MEASEOCHARACTERIZE(int channel, int trace, int marker, int port, int reg)
        {
            // Delegates to the four-port EO populate helper for the channel.
            return svs_OO4PortPopulateMeasureEOProperties(channel);
        }

        // OOMEASOECHARACTERIZE
        public int svs_getOO4MEASOECHARACTERIZE(int channel, int trace, int marker, int port, int reg)
        {
            // Delegates to the four-port OE populate helper for the channel.
            return svs_OO4PortPopulateMeasureOEProperties(channel);
        }

        // OOEOREASSIGNPORT
        public void svs_setOO4PORTEOREASSIGNPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Unlike the other optical setters, the port argument is forwarded, so
            // svs_SetOpticalPortReassignment receives both the port and the new value.
            svs_SetOpticalPortReassignment(channel, port, value, "OOM", "EO");
        }

        public int svs_getOO4PORTEOREASSIGNPORT(int channel, int trace, int marker, int port, int reg)
        {
            // The getter must pass the same port and the same "OOM"/"EO" tags as the setter to
            // read the same reassignment.
            return svs_GetOpticalPortReassignment(channel, port, "OOM", "EO");
        }

        // OOOEREASSIGNPORT
        public void svs_setOO4PORTOEREASSIGNPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Same reassignment helper with the "OE" side tag.
            svs_SetOpticalPortReassignment(channel, port, value, "OOM", "OE");
        }

        public int svs_getOO4PORTOEREASSIGNPORT(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetOpticalPortReassignment(channel, port, "OOM", "OE");
        }

        // EO4REASSIGNPORT
        public void svs_setEO4PORTREASSIGNPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The EO four-port reassignment uses the "EOM" tag with the "OE" side tag.
            svs_SetOpticalPortReassignment(channel, port, value, "EOM", "OE");
        }

        public int svs_getEO4PORTREASSIGNPORT(int channel, int trace, int marker, int port, int reg)
        {
            // Reads with the same "EOM"/"OE" tags as the setter above.
            return svs_GetOpticalPortReassignment(channel, port, "EOM", "OE");
        }

        // OE4REASSIGNPORT
         public void svs_setOE4PORTREASSIGNPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The OE four-port reassignment uses the "OEM" tag with the "EO" side tag and forwards
            // port and value.
            svs_SetOpticalPortReassignment(channel, port, value, "OEM", "EO");
        }

        #endregion // opticals
    }
}
