/*
 * Maps integer system variables for optical EO, OE and OO measurement, power-sweep file loading,
 * IMD, eye diagrams, remote and advanced fast CW, the remote menu and differential noise figure
 * onto the instrument object model. Every accessor shares one signature, (channel, trace, marker,
 * port, reg) plus value for setters, and uses only the arguments it needs. Per-channel state is
 * reached through svs_channelptr, per-trace state through svs_traceptr, and remote fast CW and
 * menu state through the shared mts.gpibData object. Setters cast the incoming int to the target
 * enum or unsigned type, and getters cast the stored value back to int.
 */
using System;
using AC_MiddleTierPublic;
namespace SystemVariables
{
    public partial class SYSVars
    {

        #region EO MEASURE
        //EO 4 PORT REASSIGN
        public int svs_getOE4PORTREASSIGNPORT(int channel, int trace, int marker, int port, int reg)
        {
            // Delegates to the shared optical port-reassignment lookup with the "OEM" and "EO"
            // string keys. Only channel and port are used, and the helper's int result goes back
            // to the caller as it is.
            return svs_GetOpticalPortReassignment(channel, port, "OEM", "EO");
        }

        /// <summary>
        /// Reading this variable runs svs_OEPopulateMeasureEOProperties for the channel, so a read
        /// performs that population step and reports its int result rather than returning a stored
        /// value.
        /// </summary>
        public int svs_getOEMEASEOCHARACTERIZE(int channel, int trace, int marker, int port, int reg)
        {
            return svs_OEPopulateMeasureEOProperties(channel);
        }

        /// <summary>
        /// Same read-triggers-work pattern as the getter above, but it calls the 4-port population
        /// helper. Only the channel argument reaches it.
        /// </summary>
        public int svs_getOE4PORTMEASEOCHARACTERIZE(int channel, int trace, int marker, int port, int reg)
        {
            return svs_OE4PortPopulateMeasureEOProperties(channel);
        }


        #endregion

        #region OO MEASURE
        /// <summary>
        /// The three 4-port ConfigSelection pairs for OO, EO and OE each write a different
        /// measurement object under TransmisionReflection, but all use the FourPortEOOEConfig enum.
        /// The same integer therefore selects the same configuration value in each. C# accepts any
        /// integer in this enum cast, so whether an undefined number is accepted is up to the
        /// ConfigSelection property.
        /// </summary>
        public void svs_setOPTICALOO4PORTCONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.ConfigSelection = (MTEnum.FourPortEOOEConfig)value;
        }

        public int svs_getOPTICALOO4PORTCONFIG(int channel, int trace, int marker, int port, int reg)
        {
            // Returns the stored enum's underlying integer. This lets a value written through the
            // setter above be read back as the same number.
            return (int)svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.ConfigSelection;
        }
        #endregion

        #region EO MEASURE
        public void svs_setOPTICALEO4PORTCONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes the EO measurement's own ConfigSelection. The OO and OE selections next to it
            // are held on separate objects.
            svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.ConfigSelection = (MTEnum.FourPortEOOEConfig)value;
        }

        public int svs_getOPTICALEO4PORTCONFIG(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).TransmisionReflection.EO4PortMeasurement.ConfigSelection;
        }
        #endregion

        #region OE MEASURE
        public void svs_setOPTICALOE4PORTCONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.ConfigSelection = (MTEnum.FourPortEOOEConfig)value;
        }

        public int svs_getOPTICALOE4PORTCONFIG(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).TransmisionReflection.OE4PortMeasurement.ConfigSelection;
        }
        #endregion


        #region Optical Setup Type
        //EO
        public void svs_setEOSETUPTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // All six setup-type pairs go through one helper pair. The string key picks the
            // measurement family ("EOM", "OEM" or "OOM"), and the final flag picks the 2-port form
            // (false) or the 4-port form (true). The EO 2-port and EO 4-port settings are told
            // apart by that flag alone.
            svs_SetOpticalMeasurementSetupType(channel, (MTEnum.OpticalMeasSetupType)value, "EOM", false);
        }

        public int svs_getEOSETUPTYPE(int channel, int trace, int marker, int port, int reg)
        {
            // The getter must pass the same key and flag as its setter, or it reads a different
            // family's setup type.
            return (int)svs_GetOpticalMeasurementSetupType(channel, "EOM", false);
        }

        //EO 4P
        public void svs_setEO4PORTSETUPTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Uses the same "EOM" key as the pair above, but with true, so this pair works on the
            // 4-port EO setup type.
            svs_SetOpticalMeasurementSetupType(channel, (MTEnum.OpticalMeasSetupType)value, "EOM", true);
        }

        public int svs_getEO4PORTSETUPTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_GetOpticalMeasurementSetupType(channel, "EOM", true);
        }
        //OE
        public void svs_setOESETUPTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // OE pair: "OEM" key with the 2-port flag. The 4P pair below uses the same key with
            // true.
            svs_SetOpticalMeasurementSetupType(channel, (MTEnum.OpticalMeasSetupType)value, "OEM", false);
        }

        public int svs_getOESETUPTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_GetOpticalMeasurementSetupType(channel, "OEM", false);
        }
        //OE 4P
        public void svs_setOE4PORTSETUPTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetOpticalMeasurementSetupType(channel, (MTEnum.OpticalMeasSetupType)value, "OEM", true);
        }

        public int svs_getOE4PORTSETUPTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_GetOpticalMeasurementSetupType(channel, "OEM", true);
        }
        //OO
        public void svs_setOOSETUPTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // OO pair: "OOM" key with the 2-port flag, mirrored with true in the 4P pair that
            // follows.
            svs_SetOpticalMeasurementSetupType(channel, (MTEnum.OpticalMeasSetupType)value, "OOM", false);
        }

        public int svs_getOOSETUPTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_GetOpticalMeasurementSetupType(channel, "OOM", false);
        }
        //OO 4P
        public void svs_setOO4PORTSETUPTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetOpticalMeasurementSetupType(channel, (MTEnum.OpticalMeasSetupType)value, "OOM", true);
        }

        public int svs_getOO4PORTSETUPTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_GetOpticalMeasurementSetupType(channel, "OOM", true);
        }
        #endregion

     

        #region POWER SWEPT EDE

        /// <summary>
        /// Unlike the other getters, reading this variable performs an action.
        /// LoadAndEnableFileMode runs on the channel's power-sweep object, and only its ErrorCode,
        /// cast to int, is returned. Each read repeats the load.
        /// </summary>
        public int svs_getPOWSWEEPEDELOAD(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).PowerSweepEde.LoadAndEnableFileMode().ErrorCode;
        }
        public void svs_setPOWSWEEPEDEDEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Delimiter, AlignMethod and FileValueFormat are plain enum writes on the same
            // PowerSweepEde object that the load getter above works on.
            svs_channelptr(channel).PowerSweepEde.Delimiter = (MTEnum.DelimiterEnum)value;
        }
        public int svs_getPOWSWEEPEDEDEL(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).PowerSweepEde.Delimiter;
        }

        public void svs_setPOWSWEEPEDEALIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).PowerSweepEde.AlignMethod = (MTEnum.AlignmentMethod)value;
        }
        public int svs_getPOWSWEEPEDEALIG(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).PowerSweepEde.AlignMethod;
        }
        public void svs_setPOWSWEEPEDEFILFORMT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).PowerSweepEde.FileValueFormat = (MTEnum.PowSweepFileFormat)value;
        }
        public int svs_getPOWSWEEPEDEFILFORMT(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).PowerSweepEde.FileValueFormat;
        }

        public void svs_setPOWSWEEPEDEUSEFILE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // This pair does not touch PowerSweepEde. It writes TraceMathDataMode on the trace
            // selected by both channel and trace, so this setting is per trace while the other
            // power-sweep values are per channel.
            svs_traceptr(channel, trace).TraceMath.TraceMathDataMode = (MTEnum.TraceMathDataModeEnum)value;
        }
        public int svs_getPOWSWEEPEDEUSEFILE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(svs_traceptr(channel, trace).TraceMath.TraceMathDataMode);
        }

        #endregion


        #region  //IMD

        public void svs_setIMDMODE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Each IMD accessor forwards its own sysvarlbs label, with channel and trace, to
            // svs_SetIMDIntegers or svs_GetIMDIntegers. The label is the only thing that differs
            // between the pairs, so those helpers decide where the value goes. The value passes
            // through as a plain int, and any conversion or checking happens inside them.
            svs_SetIMDIntegers(sysvarlbs.IMDMODE,channel, trace, value);
        }
        public int svs_getIMDMODE(int channel, int trace, int marker, int port, int reg)
        {
            // Uses the same label as the setter above, so the getter reads back the value that
            // setter wrote.
            return svs_GetIMDIntegers(sysvarlbs.IMDMODE, channel, trace);
        }

        public void svs_setIMDTONE1SOURCE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetIMDIntegers(sysvarlbs.IMDTONE1SOURCE, channel, trace, value);
        }
        public int svs_getIMDTONE1SOURCE(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetIMDIntegers(sysvarlbs.IMDTONE1SOURCE, channel, trace);
        }

        public void svs_setIMDTONE2SOURCE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetIMDIntegers(sysvarlbs.IMDTONE2SOURCE, channel, trace, value);
        }
        public int svs_getIMDTONE2SOURCE(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetIMDIntegers(sysvarlbs.IMDTONE2SOURCE, channel, trace);
        }

        public void svs_setIMDTONEIFBW(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetIMDIntegers(sysvarlbs.IMDTONEIFBW, channel, trace, value);
        }
        public int svs_getIMDTONEIFBW(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetIMDIntegers(sysvarlbs.IMDTONEIFBW, channel, trace);
        }

        public void svs_setIMDPRODUCTIFBW(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetIMDIntegers(sysvarlbs.IMDPRODUCTIFBW, channel, trace, value);
        }
        public int svs_getIMDPRODUCTIFBW(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetIMDIntegers(sysvarlbs.IMDPRODUCTIFBW, channel, trace);
        }

        public void svs_setIMDMANUALGAINRANGING(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetIMDIntegers(sysvarlbs.IMDMANUALGAINRANGING, channel, trace, value);
        }
        public int svs_getIMDMANUALGAINRANGING(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetIMDIntegers(sysvarlbs.IMDMANUALGAINRANGING, channel, trace);
        }

        public void svs_setIMDRCVRPORTSELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetIMDIntegers(sysvarlbs.IMDRCVRPORTSELECT, channel, trace, value);
        }
        public int svs_getIMDRCVRPORTSELECT(int channel, int trace, int marker, int port, int reg)
        {
            return svs_GetIMDIntegers(sysvarlbs.IMDRCVRPORTSELECT, channel, trace);
        }

        /// <summary>
        /// The one-line pairs below follow the same label-forwarding pattern. A setter and its
        /// getter must name the same label, or the value read back comes from another setting.
        /// </summary>
        public void svs_setIMDSPECHIGHORDER(int channel, int trace, int marker, int port, int reg, int value) { svs_SetIMDIntegers(sysvarlbs.IMDSPECHIGHORDER, channel, trace, value); }
        public int svs_getIMDSPECHIGHORDER(int channel, int trace, int marker, int port, int reg) { return svs_GetIMDIntegers(sysvarlbs.IMDSPECHIGHORDER, channel, trace); }
       
        public void svs_setIMDPOINTS(int channel, int trace, int marker, int port, int reg, int value) { svs_SetIMDIntegers(sysvarlbs.IMDPOINTS, channel, trace, value); }
        public int svs_getIMDPOINTS(int channel, int trace, int marker, int port, int reg) { return svs_GetIMDIntegers(sysvarlbs.IMDPOINTS, channel, trace); }
        
        public void svs_setIMDRESPONSEIMTYPE(int channel, int trace, int marker, int port, int reg, int value) { svs_SetIMDIntegers(sysvarlbs.IMDRESPONSEIMTYPE, channel, trace, value); }
        public int svs_getIMDRESPONSEIMTYPE(int channel, int trace, int marker, int port, int reg) { return svs_GetIMDIntegers(sysvarlbs.IMDRESPONSEIMTYPE, channel, trace); }
        
        public void svs_setIMDRESPONSEIMORDER(int channel, int trace, int marker, int port, int reg, int value) { svs_SetIMDIntegers(sysvarlbs.IMDRESPONSEIMORDER, channel, trace, value); }
        public int svs_getIMDRESPONSEIMORDER(int channel, int trace, int marker, int port, int reg) { return svs_GetIMDIntegers(sysvarlbs.IMDRESPONSEIMORDER, channel, trace); }
        
        public void svs_setIMDRESPONSEIMSIDE(int channel, int trace, int marker, int port, int reg, int value) { svs_SetIMDIntegers(sysvarlbs.IMDRESPONSEIMSIDE, channel, trace, value); }
        public int svs_getIMDRESPONSEIMSIDE(int channel, int trace, int marker, int port, int reg) { return svs_GetIMDIntegers(sysvarlbs.IMDRESPONSEIMSIDE, channel, trace); }
        
        public void svs_setIMDRESPONSEREFPLANE(int channel, int trace, int marker, int port, int reg, int value) { svs_SetIMDIntegers(sysvarlbs.IMDRESPONSEREFPLANE, channel, trace, value); }
        public int svs_getIMDRESPONSEREFPLANE(int channel, int trace, int marker, int port, int reg) { return svs_GetIMDIntegers(sysvarlbs.IMDRESPONSEREFPLANE, channel, trace); }
        
        public void svs_setIMDRESPONSEREFTYPE(int channel, int trace, int marker, int port, int reg, int value) { svs_SetIMDIntegers(sysvarlbs.IMDRESPONSEREFTYPE, channel, trace, value); }
        public int svs_getIMDRESPONSEREFTYPE(int channel, int trace, int marker, int port, int reg) { return svs_GetIMDIntegers(sysvarlbs.IMDRESPONSEREFTYPE, channel, trace); }

        /// <summary>
        /// A read-only value. It returns the driving port number held by the current application's
        /// normalization calibration module, cast to int. Trace, marker, port and reg are ignored.
        /// </summary>
        public int svs_getIMDDRVRPORT(int channel, int trace, int marker, int port, int reg) { return (int)svs_channelptr(channel).CurrentApplication.NormalizationCALModule.DrivingPortNum; }
        #endregion



        #region EYE HEIGHT

        /// <summary>
        /// Bit pattern, pattern length and persistence go through the label-keyed
        /// svs_SetEYEIntegers and svs_GetEYEIntegers helpers with channel and trace, in the same
        /// way as the IMD values.
        /// </summary>
        public void svs_setEYEBITPATTERN(int channel, int trace, int marker, int port, int reg, int value) { svs_SetEYEIntegers(sysvarlbs.EYEBITPATTERN, channel, trace, value); }
        public int svs_getEYEBITPATTERN(int channel, int trace, int marker, int port, int reg) { return svs_GetEYEIntegers(sysvarlbs.EYEBITPATTERN, channel, trace); }

        public void svs_setEYEBITPATLENGTH(int channel, int trace, int marker, int port, int reg, int value) { svs_SetEYEIntegers(sysvarlbs.EYEBITPATLENGTH, channel, trace, value); }
        public int svs_getEYEBITPATLENGTH(int channel, int trace, int marker, int port, int reg) { return svs_GetEYEIntegers(sysvarlbs.EYEBITPATLENGTH, channel, trace); }

        public void svs_setEYEPERSISTANCE(int channel, int trace, int marker, int port, int reg, int value) { svs_SetEYEIntegers(sysvarlbs.EYEPERSISTANCE, channel, trace, value); }
        public int svs_getEYEPERSISTANCE(int channel, int trace, int marker, int port, int reg) { return svs_GetEYEIntegers(sysvarlbs.EYEPERSISTANCE, channel, trace); }
        
        /// <summary>
        /// The rise-time low percentage bypasses the eye helpers. It is written directly on the
        /// trace's EyeStatisticInfo, and the getters convert the low and high percentages back to
        /// int with an explicit cast.
        /// </summary>
        public void svs_setEYEMSTATRFPERCLOW(int channel, int trace, int marker, int port, int reg, int value) { svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.RiseTimeLowPercentage = value; }
        public int svs_getEYEMSTATRFPERCLOW(int channel, int trace, int marker, int port, int reg) { return (int)svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.RiseTimeLowPercentage; }
        public int svs_getEYEMSTATRFPERCHIGH(int channel, int trace, int marker, int port, int reg) { return (int)svs_traceptr(channel, trace).EyeDiagram.EyeStatisticInfo.RiseTimeHighPercentage; }

        public void svs_setEYESTATDISPOS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The statistics display position is routed through svs_SetEYEMarkerLocation and
            // svs_GetEYEMarkerLocation with channel and trace. Any conversion between the integer
            // and the stored location is done there.
            svs_SetEYEMarkerLocation(channel, trace, value);
        }

        public int svs_getEYESTATDISPOS(int channel, int trace, int marker, int port, int reg) { return svs_GetEYEMarkerLocation(channel, trace); }


        #endregion




        #region //REMOTE FAST CW

        //FCW Mode
        public void svs_setFCWMODE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Remote fast CW state lives on the single mts.gpibData object. Channel and every
            // other argument are ignored, and the mode is the same whichever channel is named.
            mts.gpibData.RemoteFastCW.FastCWMode = (MTEnum.RemoteFastCWMode)value;
        }

        public int svs_getFCWMODE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(mts.gpibData.RemoteFastCW.FastCWMode);
           
        }

        //FCW Status
        public int svs_getFCWX(int channel, int trace, int marker, int port, int reg)
        {
            // Encodes on/off and mode in one number: 0 while fast CW is off, otherwise the mode's
            // enum value plus one. For example, a mode with underlying value 0 reports 1 and one
            // with value 1 reports 2, so a caller gets the mode back by subtracting one from any
            // non-zero result.
            return (mts.gpibData.RemoteFastCW.IsOn) ? (int)(mts.gpibData.RemoteFastCW.FastCWMode+1) : 0;
        }

        //FCW Data Type
        public void svs_setFCWDATATYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Sets the data type on the internal buffer storage of the remote fast CW object. The
            // getter below returns it as its enum integer.
            mts.gpibData.RemoteFastCW.InternalDataBufferStorage.InternalBufferDataType = (MTEnum.InternalBufferDataType )value;
            
        }

        public int svs_getFCWDATATYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(mts.gpibData.RemoteFastCW.InternalDataBufferStorage.InternalBufferDataType);
        }

        //FCW Data Collection State
        public void svs_setFCWDATACOLL(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Collection status is a plain enum write on the same internal buffer storage. The
            // getter reads that property back.
            mts.gpibData.RemoteFastCW.InternalDataBufferStorage.CollectionStatus = (MTEnum.InternalBufferCollectionStatusType )value;

        }

        public int svs_getFCWDATACOLL(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(mts.gpibData.RemoteFastCW.InternalDataBufferStorage.CollectionStatus);
        }

        //FCW Marker
        public void svs_setFCWMARK(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The value is narrowed to a byte before InsertMarker, so in an unchecked context only
            // the low 8 bits remain: 257 becomes 1, while 255 stays 255.
            mts.gpibData.RemoteFastCW.InsertMarker((byte)value);

        }
        //FCW Point Count
        public int svs_getFCWCOLLPOINTCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            // The current and maximum point counts are read-only here. Both are converted to int
            // for the caller.
            return (int)(mts.gpibData.RemoteFastCW.InternalDataBufferStorage.CurrentPointCount);
        }

        //FCW MAX Point Count
        public int svs_getFCWMAXPOINTCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(mts.gpibData.RemoteFastCW.InternalDataBufferStorage.MaxPointsAllowedForIntBuffCollection);
        }

        //FCW Set Buffer Size
        public void svs_setFCWINTBUFFPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The desired buffer size is stored as uint, so the int is reinterpreted. In an
            // unchecked context, -1 becomes 4294967295, and the getter's int cast turns it back
            // into -1, so the round trip returns the number written.
            mts.gpibData.RemoteFastCW.InternalDataBufferStorage.DesirePointsAllowedForIntBuffCollection = (uint)value;
        }

        //FCW Get Buffer Size
        public int svs_getFCWINTBUFFPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(mts.gpibData.RemoteFastCW.InternalDataBufferStorage.DesirePointsAllowedForIntBuffCollection);
        }

        //FCW Set Stream Size
        public void svs_setFCWSTREAMPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The stream size uses a separate property but the same uint and int conversion as the
            // buffer size above.
            mts.gpibData.RemoteFastCW.InternalDataBufferStorage.DesirePointsAllowedForStreamCollection = (uint)value;
        }

        //FCW Get Stream Size
        public int svs_getFCWSTREAMPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(mts.gpibData.RemoteFastCW.InternalDataBufferStorage.DesirePointsAllowedForStreamCollection);
        }

        #endregion




        #region //SCPI MENU SELECT

        //MenuSelect
        public void svs_setMENUSELECT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The current remote menu is a single value on mts.gpibData, shared by all channels,
            // so the channel argument has no effect.
            mts.gpibData.CurrentRemoteMenu = (MTEnum.MenuEnum)value;
        }

        public int svs_getMENUSELECT(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(mts.gpibData.CurrentRemoteMenu);

        }


        #endregion




        #region // Advanced Fast CW Setup

        //FCW Point Count
        public void svs_setAFCWFTRPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Unlike remote fast CW, the advanced fast CW setup is per channel. It lives on the
            // channel's current application, so the channel argument picks which setup changes.
            // The point count uses the same uint reinterpretation as the remote buffer sizes.
            svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.ModeSelectedNumberOfPointsOrPulses = (uint)value;
       }

        //FCW Point Count
        public int svs_getAFCWFTRPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.ModeSelectedNumberOfPointsOrPulses);
        }
        //FCW Mode
        public void svs_setAFCWMODE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The mode and the external marking type below are plain enum writes on the same
            // advanced setup object.
            svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.Mode  = (MTEnum.AdvancedFastCWMode)value;
        }

        //FCW Mode
        public int svs_getAFCWMODE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.Mode;
        }

        //FCW ESM
        public void svs_setAFCWESM(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.ExternalMarkingType = (MTEnum.AdvancedFastCWExternalMarkingType)value;
        }

        //FCW ESM
        public int svs_getAFCWESM(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.ExternalMarkingType;
        }

        //FCW RCVR
        public void svs_setAFCWRCVTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The receiver setter goes through svs_SetAFCWReceiver, while the getter reads
            // ActiveRcvrSelection directly. The number read back is whatever that helper stores in
            // the property.
            svs_SetAFCWReceiver(channel, value);
        }

        //FCW RCVR
        public int svs_getAFCWRCVTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.ActiveRcvrSelection;
        }

        //FCW Dump Data Format
        public void svs_setAFCWDATADUMPFORM(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Raw data saving type is a plain enum write on the same advanced setup object, read
            // back by the getter as its integer value.
            svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.RawDataSavingType = ( MTEnum.IFDigitizerDataExportType)value;
        }

        //FCW Dump Data Format
        public int svs_getAFCWDATADUMPFORM(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.RawDataSavingType;
        }
        #endregion


        #region//DNF 2 Port Device

        //RCVR
        public void svs_setDNF2PDUTRCVRCHANNEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The 2-port DUT's characterization is obtained through the GetDeviceCharacterization
            // method, which is called again on each access, and the setter writes ReceiverChannel
            // on the object it returns. C# compiles such a member assignment only when the
            // returned value is a class instance.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.GetDeviceCharacterization().ReceiverChannel = (MTEnum.DiffNoiseFigureRcvrChannelEnum)value;
        }

        //RCVR
        public int svs_getDNF2PDUTRCVRCHANNEL(int channel, int trace, int marker, int port, int reg)
        {
            return (int)( svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.GetDeviceCharacterization().ReceiverChannel);
        }
        #endregion


        #region /DNF MAIN
        //DUT TYPE
        public void svs_setDNFDUTTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // DiffNFDUTConfig sits on the channel's noise figure collection itself, not on either
            // DUT object, so there is one value per channel.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.DiffNFDUTConfig = (MTEnum.DiffNoiseFigureDUTConfig)value;
        }

        //DUT TYPE
        public int svs_getDNFDUTTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.DiffNFDUTConfig);
        }

        //NW 2 DEEMBED
        public void svs_setDNF2PDUTNWEXTDEEMBPATHTOUSE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The embed and de-embed path pairs for the 2-port and 4-port DUTs are separate
            // properties on separate DUT objects. All of them are typed TransmissionPort, so the
            // same integer names the same port in each.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.DeembedPathToUse = (MTEnum.TransmissionPort)value;
        }

        //NW 2 EMBED
        public void svs_setDNF2PDUTNWEXTEMBPATHTOUSE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.EmbedPathToUse = (MTEnum.TransmissionPort)value;
        }

        //NW 2 DEEMBED
        public int svs_getDNF2PDUTNWEXTDEEMBPATHTOUSE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)( svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.DeembedPathToUse);
        }
        //NW 2 EMBED
        public int svs_getDNF2PDUTNWEXTEMBPATHTOUSE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)( svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure2PortDUT.EmbedPathToUse);
        }

        //NW DEEMBED 4
        public void svs_setDNF4PDUTNWEXTDEEMBPATHTOUSE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeembedPathToUse = (MTEnum.TransmissionPort)value;
        }
        //NW DEEMBED 4
        public int svs_getDNF4PDUTNWEXTDEEMBPATHTOUSE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeembedPathToUse);
        }
        //NW EMBED 4
        public void svs_setDNF4PDUTNWEXTEMBPATHTOUSE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.EmbedPathToUse = (MTEnum.TransmissionPort)value;
        }
        //NW EMBED 4
        public int svs_getDNF4PDUTNWEXTEMBPATHTOUSE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.EmbedPathToUse);
        }

        //GAIN TYPE
        public void svs_setDNFGAINTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Gain type also lives on the noise figure collection, beside the DUT type, rather
            // than on a DUT object.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.GainType = (MTEnum.NoiseFigureGainType)value;
        }

        //GAIN TYPE
        public int svs_getDNFGAINTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.GainType;
        }

//4P REASSIGN

        public void svs_setDNF4PDUTREASSIGNPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The port argument is one-based. It is reduced by one before becoming the
            // PortNumberEnum key, so port 1 addresses the entry keyed by 0 and port 4 the entry
            // keyed by 3. The stored value gets no offset, so writing 2 stores PortNumberEnum
            // value 2.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeviceCharacterization.S4PPortsAssignment[(MTEnum.PortNumberEnum)(port-1)] = (MTEnum.PortNumberEnum)value;
        }

        public int svs_getDNF4PDUTREASSIGNPORT(int channel, int trace, int marker, int port, int reg)
        {
            // Uses the same port-minus-one key as the setter, so a read for port 1 returns the
            // value written for port 1.
            return (int)(svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DeviceCharacterization.S4PPortsAssignment[(MTEnum.PortNumberEnum)(port-1)]);
        }


        //Noise Figure Calibration Status Recvr 
        public int svs_getDNFRCVRCAL(int channel, int trace, int marker, int port, int reg)
        {
            // Receiver calibration status comes from svs_recvcal with the channel, the trace made
            // zero-based (trace 1 becomes 0), the port and two flags. The correlated-calibration
            // getter further down calls the same helper with the last flag set to true instead of
            // false.
            return (int)svs_recvcal(channel, trace-1, port, true, false);
        }

        //Noise Figure Calibration Status index

        public int svs_getDNFNOISECAL(int channel, int trace, int marker, int port, int reg)
        {
            // Noise calibration status uses svs_NoiseCal with the same zero-based trace
            // conversion.
            return (int)svs_NoiseCal(channel, trace-1, port, true);
        }

        public void svs_setDNFRESPONSECONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Response configuration applies to the channel's active trace at the time of the
            // call, not to the trace argument, which is ignored. If the active trace changes
            // between a write and a read, the read returns the other trace's setting.
            svs_channelptr(channel).CurrentApplication.TraceCollection.ActiveTrace.NoiseFigureResponseConfiguration = (MTEnum.NoiseFigureResponseConfigurationEnum)value;
        }

        public int svs_getDNFRESPONSECONFIG(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).CurrentApplication.TraceCollection.ActiveTrace.NoiseFigureResponseConfiguration;
        }

        //NOISE CALMETHOD
        public void svs_setDNFNOISECALMETHOD(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The noise calibration method is held on the 4-port DUT object, whichever DUT type is
            // selected.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DiffNFMethod = (MTEnum.DiffNoiseFigureCalMethod)value;
        }
        //NOISE CALMETHOD
        public int svs_getDNFNOISECALMETHOD(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.DiffNFMethod;
        }

        //Noise Figure CalibrationCorrelated Status index

        public int svs_getDNFCORRELATEDCAL(int channel, int trace, int marker, int port, int reg)
        {
            // Same helper and arguments as the receiver calibration status above, but with true as
            // the last flag.
            return (int)svs_recvcal(channel, trace-1, port, true, true);
        }

        //COMBINERMEASTYPE

        public void svs_setDNFCOMBINERMEASTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The combiner measurement type and the combiner port assignment below both belong to
            // the 4-port DUT object.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.CombinerMeasurement = (MTEnum.OutputCombinerMeasurement)value;
        }

        public int svs_getDNFCOMBINERMEASTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int)svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.CombinerMeasurement;
        }

//COMB 4P REASSIGN

        public void svs_setDNFCOMBINERREASSIGNPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Combiner reassignment uses the same one-based port offset as the S4P reassignment
            // above, but it writes a separate CombinerPortsAssignment table.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.CombinerPortsAssignment[(MTEnum.PortNumberEnum)(port-1)] = (MTEnum.PortNumberEnum)value;
        }

        public int svs_getDNFCOMBINERREASSIGNPORT(int channel, int trace, int marker, int port, int reg)
        {
            return (int)(svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.CombinerPortsAssignment[(MTEnum.PortNumberEnum)(port-1)]);
        }

        public int svs_getDNFCOMBINERSINGLEMEAS(int channel, int trace, int marker, int port, int reg)
        {
            // Combiner single-measurement status comes from svs_DiffNFCombinerCal with the
            // zero-based trace index and a true flag. Unlike the receiver and noise calibration
            // getters, it is not passed the port.
            return (int)svs_DiffNFCombinerCal(channel, trace-1, true);
        }

        #endregion

    }


}
