using System;
using System.IO;
using SystemVariables;
using AC_MiddleTierPublic;

namespace SystemVariables
{
    public partial class SYSVars
    {
        #region Class's methods

        #region DiffNFCombinerCal related methods

        /// <summary>
        /// The combiner type is the trace number minus one, so trace 1 selects type 0 and trace 2
        /// selects type 1. The false argument is passed unchanged, and the result is cast to int so
        /// it can be returned as a system variable value.
        /// </summary>
        public int svs_getDNFCOMBINERSWAPPEDMEAS(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_DiffNFCombinerCal(channel, 
                trace - 1 /* trace - 1 = diffNFCombinertype */, false);
            return _rtnVal;
        }

        #endregion

        #region CorrelatedDUTMode related methods

        /// <summary>
        /// The value is cast to the response configuration enum without any range check.
        /// </summary>
        public void svs_setDNFCORRELATEDDUTMODE(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.CorrelatedMainDUTmode = (MTEnum.NoiseFigureResponseConfigurationEnum)(value);
        }

        public int svs_getDNFCORRELATEDDUTMODE(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_channelptr(channel).TransmisionReflection.NoiseFigureCollection.NoiseFigure4PortDUT.CorrelatedMainDUTmode;
            return _rtnVal;
        }
        #endregion

        #region NF Receiver Cal related methods

        /// <summary>
        /// The fixed arguments 1, true and false are passed unchanged to svs_recvcal, and its
        /// result is cast to int.
        /// </summary>
        public int svs_getNFRCVRCAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_recvcal(channel, 1, port, true, false);
            return _rtnVal;
        }

        #endregion

        #region EYE related methods

        #region Signaling Type

        /// <summary>
        /// EYE integers are set by label through a shared helper, keyed by channel and trace.
        /// </summary>
        public void svs_setEYESIGNALINGTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_SetEYEIntegers(sysvarlbs.EYESIGNALINGTYPE, channel, trace, value);
        }

        public int svs_getEYESIGNALINGTYPE(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = svs_GetEYEIntegers(sysvarlbs.EYESIGNALINGTYPE, channel, trace);
            return _rtnVal;
        }
        #endregion

        #region Display Readout Postition in EYE
        public void svs_setEYEPAM4STATDISPOS(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_Pam4EyeStatisticInfoPtr(channel, trace, 0).DisplayReadoutPosition = (MTEnum.MarkerLocation)(value);
        }

        public int svs_getEYEPAM4STATDISPOS(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_Pam4EyeStatisticInfoPtr(channel, trace, 0).DisplayReadoutPosition;
            return _rtnVal;
        }
        #endregion

        #region Eye configuration
        public int svs_getEYECONFIGSTATUS(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_traceptr(channel, trace).EyeDiagram.EyeDiagramSetupStatus;
            return _rtnVal;
        }
        #endregion

        #endregion

        #region MTRL related methods

        #region MTRL Reflection Type

        /// <summary>
        /// The marker is cast to CalNum to choose the MTRL subset. The value is passed straight
        /// through as the reflection type enum, with no range check here.
        /// </summary>
        public void svs_setMTRLREFLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            //No conversion is required for this setup.
            svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(MTEnum.CalNum)marker].ReflectComponent.ReflectionTypetoUse = (MTEnum.LRXReflectionTypeUse)value;
        }

        public int svs_getMTRLREFLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(MTEnum.CalNum)marker].ReflectComponent.ReflectionTypetoUse;
            return _rtnVal;
        }
        #endregion

        #region MTRL Ref Plane Location
        public void svs_setMTRLREFPLANE(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(MTEnum.CalNum)marker].RefPlaneLocation = (MTEnum.LRXRefPlaneLocation)value;
        }

        public int svs_getMTRLREFPLANE(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(MTEnum.CalNum)marker].RefPlaneLocation;
            return _rtnVal;
        }
        #endregion

        #region MTRL Line Count
        /// <summary>
        /// The cast to short wraps in the default unchecked context. For example, 70000 is stored
        /// as 4464, so values should stay within -32768 to 32767.
        /// </summary>
        public void svs_setMTRLLINECOUNT(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            //No conversion is required for this setup.
            svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(MTEnum.CalNum)marker].NumLines = (short)value;
        }

        /// <summary>
        /// NumLines widens to int without loss, so no cast is needed on the read side.
        /// </summary>
        public int svs_getMTRLLINECOUNT(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            //No conversion is required for this setup.
            int _rtnVal = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(MTEnum.CalNum)marker].NumLines;
            return _rtnVal;
        }
        #endregion

        #endregion

        #region TRL related methods

        #region TRL Reflection Type

        /// <summary>
        /// The band number is the trace number minus one, so trace 1 addresses band 0. The marker
        /// picks the cal subset through the CalNum cast.
        /// </summary>
        public void svs_setTRLBDREFLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].
                SetReflectionTypetoUse((MTEnum.BandNum)(trace - 1), (MTEnum.LRXReflectionTypeUse)(value));
        }

        /// <summary>
        /// This uses the same trace - 1 band mapping as the setter, which keeps reads and writes on
        /// the same band.
        /// </summary>
        public int svs_getTRLBDREFLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].
                GetReflectionType((MTEnum.BandNum)(trace - 1));
            return _rtnVal;
        }

        #endregion

        #region LRX Band Count
        /// <summary>
        /// The band count is also cast to short and wraps the same way outside the short range. The
        /// count applies to the subset picked by the marker.
        /// </summary>
        public void svs_setTRLBANDCOUNT(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            //No conversion is required for this setup.
            svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].NumBands = (short)value;
        }

        public int svs_getTRLBANDCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            //No conversion is required for this setup.
            int _rtnVal = svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].NumBands;
            return _rtnVal;
        }
        #endregion

        #region Device Type
        /// <summary>
        /// The device index is trace * 2 - 1, so only odd device slots are reached: trace 1 maps to
        /// device 1, trace 2 to device 3 and trace 3 to device 5.
        /// </summary>
        public void svs_setTRLDEVICETYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].
                LRXDevice[(MTEnum.LRXDevicesNum)(trace * 2 - 1)].Type = (MTEnum.LRXDeviceType)(value);
        }

        /// <summary>
        /// This uses the same trace * 2 - 1 mapping as the setter, so a value written for trace 2
        /// is read back from device 3.
        /// </summary>
        public int svs_getTRLDEVICETYPE(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].
                LRXDevice[(MTEnum.LRXDevicesNum)(trace * 2 - 1)].Type;
            return _rtnVal;
        }
        #endregion

        #region Port Selection
        public int svs_getTRLPORTSELECTION(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections[(MTEnum.CalNum)marker].PortSelection;
            return _rtnVal;
        }
        #endregion

        #region Single reflection
        public void svs_setTRLSINGREFL(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_GetTRLSingletonSetup(channel).ReflectType = (MTEnum.LRXSingletonReflectType)(value);
        }

        public int svs_getTRLSINGREFL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_GetTRLSingletonSetup(channel).ReflectType;
            return _rtnVal;
        }
        #endregion

        #region Port selection in three port cal
        /// <summary>
        /// Here the value is the port number to use and the port argument is the transmission port.
        /// This is the reverse of how most setters in this class use value and port.
        /// </summary>
        public void svs_setTRLSINGPORTSELECTION(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections.
                SetThreePortSingleEndedPort((MTEnum.PortNumberEnum)value, (MTEnum.TransmissionPort)(port));
        }

        /// <summary>
        /// The three-port single-ended port is stored on the whole subset collection, not per
        /// marker. The marker and port arguments are ignored on read.
        /// </summary>
        public int svs_getTRLSINGPORTSELECTION(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections.
                ThreePortSingleEndedPort;
            return _rtnVal;
        }
        #endregion

        #region Three Port (1,3,4) calibration type

        /// <summary>
        /// The three-port cal type is set on the whole subset collection, so the marker does not
        /// select a subset here.
        /// </summary>
        public void svs_setTRLFULL3CALTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections.
            SetThreePortCalType((MTEnum.LRXThreePortCalType)value);
        }

        public int svs_getTRLFULL3CALTYPE(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections.
            ThreePortCalType;
            return _rtnVal;
        }
        #endregion

        #endregion

        #region MSSS setup

        #region WaveGuide Type ID

        /// <summary>
        /// The port comes before the marker in the helper call, which is the reverse of the order
        /// in this method's own signature.
        /// </summary>
        public void svs_setMSSSWGCONNECTORID(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_SetMSSSWaveGuideConnectorID(channel, port, marker, value);
        }

        public int svs_getMSSSWGCONNECTORID(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that get setups in the middletier app.
            int _rtnVal = svs_GetMSSSWaveGuideConnectorID(channel, port, marker);
            return _rtnVal;
        }
        #endregion

        #region Microstrip Type ID

        public void svs_setMSSSMICROCONNECTORID(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_SetMSSSMicrostripConnectorID(channel, port, marker, value);
        }

        public int svs_getMSSSMICROCONNECTORID(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = svs_GetMSSSMicrostripConnectorID(channel, port, marker);
            return _rtnVal;
        }
        #endregion

        #region Shorts Count
        /// <summary>
        /// This sets how many shorts the port uses. Short selections are then indexed by marker - 1
        /// within that port.
        /// </summary>
        public void svs_setMSSSSHORTCOUNT(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            //No conversion is required for this setup.
            svs_ValidateMSSSPortNumber(port);
            // The port is validated before its parameters are fetched. A negative value makes
            // Convert.ToUInt32 throw an OverflowException, so the short count is left unchanged.
            svs_GetMSSSPortParams(channel, port).NumberOfShorts = Convert.ToUInt32(value);
        }

        /// <summary>
        /// The count is read through a helper, while the setter writes NumberOfShorts directly
        /// after validating the port.
        /// </summary>
        public int svs_getMSSSSHORTCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            //No conversion is required for this setup.
            int _rtnVal = svs_GetMSSSShortCount(channel, port);
            return _rtnVal;
        }
        #endregion

        #region Short Selection
        public void svs_setMSSSSHORTSELECTION(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_ValidateMSSSPortNumber(port);
            // The short index is marker - 1, so marker 1 selects the first short. Marker 0 gives
            // -1, and Convert.ToUInt32 throws an OverflowException for it before any short is
            // touched.
            svs_GetMSSSPortParams(channel, port).
                ShortsDefinition[Convert.ToUInt32(marker - 1)].ShortSelection = (MTEnum.OffsetShortType)value;
        }

        /// <summary>
        /// The port is passed to the helper along with the marker. The setter applies marker - 1
        /// indexing itself.
        /// </summary>
        public int svs_getMSSSSHORTSELECTION(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = svs_GetMSSSShortSelection(channel, port, marker);
            return _rtnVal;
        }
        #endregion
        #endregion

        #region Opt pawer related methods
        public void svs_setOPWRDRIVEPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_GetOpticalPwrResponse(channel, trace, marker).DrivingPort = (MTEnum.PortNumberEnum)(value);
        }

        public int svs_getOPWRDRIVEPORT(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            int _rtnVal = (int)svs_GetOpticalPwrResponse(channel, trace, marker).DrivingPort;
            return _rtnVal;
        }
        #endregion

        #region Instrument's serial number

        public string svs_getSERIALNUM(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = mts.Configuration.SerialNum;
            return _rtnVal;
        }
        #endregion

        #region Instrument's version number
        public string svs_getVERSIONNUM(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = mts.Configuration.VersionNumber;
            return _rtnVal;
        }
        #endregion
        
        #region Instrument's DSP Version
        public string svs_getDSPVERSION(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = mts.Configuration.DSPVersionNumber;
            return _rtnVal;
        }
        #endregion
       
        #region Instrument's timebase selection 
        public string svs_getREFTYPE(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = svs_TenMhzRefType();
            return _rtnVal;
        }
        #endregion
        
        #region Instrument's Addresses
        public string svs_getADRIP(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = svs_networkstrings(sysvarlbs.ADRIP);
            return _rtnVal;
        }

        public string svs_getADRDGW(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = svs_networkstrings(sysvarlbs.ADRDGW);
            return _rtnVal;
        }

        public string svs_getADRHW(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = svs_networkstrings(sysvarlbs.ADRHW);
            return _rtnVal;
        }

        public string svs_getADRSBM(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = svs_networkstrings(sysvarlbs.ADRSBM);
            return _rtnVal;
        }

        public string svs_getADRUSBP(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = mts.USBSetup.Product;
            return _rtnVal;
        }

        public string svs_getADRUSBS(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = mts.USBSetup.SerialNum;
            return _rtnVal;
        }

        public string svs_getADRUSBV(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = mts.USBSetup.Vendor;
            return _rtnVal;
        }

        /// <summary>
        /// The USB address is assembled by svs_CreateUSBaddress, while the product, serial and
        /// vendor getters above return single USBSetup fields.
        /// </summary>
        public string svs_getADRUSB(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = svs_CreateUSBaddress();
            return _rtnVal;
        }
        #endregion

        #region Instrument's model number
        /// <summary>
        /// ToString on the model enum returns its member name rather than its numeric value.
        /// </summary>
        public string svs_getMODELNUM(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing in the middletier app.
            string _rtnVal = mts.Configuration.ModelType.ToString();
            return _rtnVal;
        }
        #endregion

        #region Instrument's options assembled in comma separated list 
        /// <summary>
        /// The true flag gives the comma-separated option list, and the getter below passes false
        /// for the other format.
        /// </summary>
        public string svs_getOPTIONCM(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_CreateOptionString(true);
            return _rtnVal;
        }

        public string svs_getOPTIONSP(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_CreateOptionString(false);
            return _rtnVal;
        }
        #endregion

        #region Available cals in the selected channel

        public string svs_getCALTYPEQRY(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing setups in the middletier app.
            string _rtnVal = svs_query_caltypes(channel);
            return _rtnVal;
        }
        #endregion

        #region Cal time stamp
        public string svs_getCALTIMESTAMP(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing setups in the middletier app.
            string _rtnVal = svs_getExistingCalTimeStamp(channel);
            return _rtnVal;
        }
        #endregion

        #region Cal info for current cal
        public string svs_getCALINFO(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing setups in the middletier app.
            string _rtnVal = svs_getExistingCalInfo(channel);
            return _rtnVal;
        }
        #endregion

        #region Cal ports in the selected channel
        public string svs_getCALPORTQRY(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get existing setups in the middletier app.
            string _rtnVal = svs_query_calports(channel);
            return _rtnVal;
        }
        #endregion

        #region Calculate Cal from files in the channel cal folder
        public void svs_setSIMULATECALFILEPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_SetSimulatedCal(channel, value);
        }
        #endregion

        #region Actual Thru Query
        public string svs_getGETACTRUETHRU(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_query_actruethru(channel, marker);
            return _rtnVal;
        }
        #endregion

        #region whether the specified channel has an AC adapter installed
        public string svs_getGETACADAPTERREMOVAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_query_acadapterremoval(channel);
            return _rtnVal;
        }
        #endregion

        #region Load S2P thru file
        /// <summary>
        /// Both the port and the file path are passed, so each port of the channel keeps its own
        /// thru file.
        /// </summary>
        public void svs_setLOADS2PTHRUFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_LoadS2PThruFile(channel, port, value);
        }

        public string svs_getLOADS2PTHRUFILE(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_GetS2PThruFile(channel, port);
            return _rtnVal;
        }
        #endregion
        
        #region Solt Adapter related methods

        #region Thru adapter Serial Number
        /// <summary>
        /// The adapter is found from both channel and port, so the serial number belongs to that
        /// port pair.
        /// </summary>
        public void svs_setTHRUSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_soltportpairptr(channel, port).SerialNumber = value;
        }

        public string svs_getTHRUSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_soltportpairptr(channel, port).SerialNumber;
            return _rtnVal;
        }
        #endregion

        #region Thru adapter Labeling
        public void svs_setTHRULABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_soltportpairptr(channel, port).Label = value;
        }

        public string svs_getTHRULABEL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_soltportpairptr(channel, port).Label;
            return _rtnVal;
        }
        #endregion
        
        #endregion

        #region Save and recall setup and cal

        #region Save ST File
        /// <summary>
        /// This saves the channel setup only. svs_setSAVECHX saves the setup together with the
        /// calibration.
        /// </summary>
        public void svs_setSAVESTX(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_channelptr(channel).SaveChannelSetup(value);
        }
        #endregion

        #region Recall ST file
        /// <summary>
        /// This recalls the setup only and pairs with svs_setSAVESTX. Setup-and-cal files go
        /// through svs_setRECALLCHX.
        /// </summary>
        public void svs_setRECALLSTX(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_channelptr(channel).RecallChannelSetup(value);
        }
        #endregion

        #region Save Channel setup
        /// <summary>
        /// This saves both setup and calibration, so it pairs with svs_setRECALLCHX rather than
        /// svs_setRECALLSTX.
        /// </summary>
        public void svs_setSAVECHX(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            //No conversion is required for this setup.
            svs_channelptr(channel).SaveChannelSetupAndCal(value);
        }
        #endregion

        #region Recall Channel setup
        public void svs_setRECALLCHX(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            //No conversion is required for this setup.
            svs_channelptr(channel).RecallChannelSetupAndCal(value);
        }
        #endregion

        #region Recall CH file path
        /// <summary>
        /// The true flag passed to svs_loadacdfile is what separates recall from save. The save
        /// setter below passes false with the same path.
        /// </summary>
        public void svs_setRECALLACD(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_loadacdfile(value, true);
        }
        #endregion

        #region Save CH file path
        /// <summary>
        /// This uses the same helper as recall, with the flag set to false.
        /// </summary>
        public void svs_setSAVEACD(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_loadacdfile(value, false);
        }
        #endregion

        #region Get Temp path
        /// <summary>
        /// This method replace mts.SystemPath.TempPath as the path to the default temporary folder
        /// of the instrument.
        /// </summary>
        public string svs_getTEMPPATH(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = mts.SystemPath.DefaultData + "\\Temp\\";
            return _rtnVal;
        }

        /// <summary>
        /// This method will return the path to the default temporary folder of the instrument. 
        /// Morphed from svs_getTEMPPATH. Also, it will return the old system path to the temp path. Whereas 
        /// svs_getTEMPPATH returns the path to the Hidden system path. For different versions of software
        /// the temp path for the non hidden temp path can also vary. This function resolves this. for FPGA
        /// those will not exist, so the returning path will stay the same as with svs_gettemppath.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="marker"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        /// <returns></returns>
        public string svs_getHIDTEMPPATH(int channel, int trace, int marker, int port, int reg)
        {
            // This returns SystemPath.TempPath unchanged. It can differ from svs_getTEMPPATH,
            // which builds its path from DefaultData.
            string _rtnVal = mts.SystemPath.TempPath;
            return _rtnVal;
        }
        #endregion

        #region Get Autocal path
        /// <summary>
        /// This method replace mts.SystemPath.AutocalPath as the path to the default Autocal folder
        /// of the instrument.
        /// </summary>
        public string svs_getAUTOCAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = mts.SystemPath.AutocalPath;
            return _rtnVal;
        }
        #endregion

        #region Get Default data path
        /// <summary>
        /// This method replace mts.SystemPath.DefaultData as the path to the default Data folder
        /// of the instrument.
        /// </summary>
        public string svs_getDEFDATA(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = mts.SystemPath.DefaultData;
            return _rtnVal;
        }
        #endregion

        #region Get Default data files path
        /// <summary>
        /// This method replace mts.SystemPath.DefaultData files as the path to the default data files folder
        /// of the instrument.
        /// </summary>
        public string svs_getDATAFILES(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = mts.SystemPath.DataFilesPath;
            return _rtnVal;
        }
        #endregion

        #region Get Default data serialization files path
        /// <summary>
        /// This method replace mts.SystemPath.SerializationPath files as the path to data serialization 
        /// files folder of the instrument.
        /// </summary>
        public string svs_getSERIALPATH(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = mts.SystemPath.SerializationPath;
            return _rtnVal;
        }
        #endregion

        #endregion
        
        #region Solt Open Adapter related methods

        #region 

        /// <summary>
        /// The port is mapped through svs_portnumber before it indexes PortConnectors, so the key
        /// is the mapped port and not the raw argument.
        /// </summary>
        public void svs_setSOLXOPSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.OpenModel.SerialNumber = value;
        }

        public string svs_getSOLXOPSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.OpenModel.SerialNumber;
            return _rtnVal;
        }
        #endregion

        #region 

        public void svs_setSOLXOPLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.OpenModel.Label = value;
        }

        public string svs_getSOLXOPLABEL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.OpenModel.Label;
            return _rtnVal;
        }
        #endregion

        #region 

        /// <summary>
        /// The S1P file is loaded through svs_LoadS1PFile, with the label naming the open standard.
        /// The getter reads only the stored file name.
        /// </summary>
        public void svs_setSOLXOPS1P(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_LoadS1PFile(channel, port, sysvarlbs.SOLXOPS1P, value);
        }

        public string svs_getSOLXOPS1P(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.OpenModel.S1PFileName;
            return _rtnVal;
        }
        #endregion

        #endregion

        #region Solt Short Adapter related methods

        #region solt short set/get serial

        public void svs_setSOLXSHSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortModel.SerialNumber = value;
        }

        public string svs_getSOLXSHSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortModel.SerialNumber;
            return _rtnVal;
        }
        #endregion

        #region solt short Labeling

        public void svs_setSOLXSHLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortModel.Label = value;
        }

        public string svs_getSOLXSHLABEL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortModel.Label;
            return _rtnVal;
        }
        #endregion

        #region solt short S1P Path

        /// <summary>
        /// The label passed to svs_LoadS1PFile selects the short standard, so this setter shares
        /// the loader with the open and load setters.
        /// </summary>
        public void svs_setSOLXSHS1P(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_LoadS1PFile(channel, port, sysvarlbs.SOLXSHS1P, value);
        }

        public string svs_getSOLXSHS1P(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortModel.S1PFileName;
            return _rtnVal;
        }
        #endregion

        #endregion

        #region Solt Load 1 Adapter related methods

        #region Load1 adapter Serial Number
        public void svs_setSOLXLD1SERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel1.SerialNumber = value;
        }

        public string svs_getSOLXLD1SERIAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel1.SerialNumber;
            return _rtnVal;
        }
        #endregion

        #region Load1 adapter Labeling
        public void svs_setSOLXLD1LABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel1.Label = value;
        }

        public string svs_getSOLXLD1LABEL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel1.Label;
            return _rtnVal;
        }
        #endregion

        #region Load1 adapter S1P file path
        /// <summary>
        /// The SOLXLD1S1P label routes the file to the first load model.
        /// </summary>
        public void svs_setSOLXLD1S1P(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_LoadS1PFile(channel, port, sysvarlbs.SOLXLD1S1P, value);
        }

        public string svs_getSOLXLD1S1P(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel1.S1PFileName;
            return _rtnVal;
        }
        #endregion
        #endregion

        #region Solt Load 2 Adapter related methods

        #region Load2 adapter Serial Number
        public void svs_setSOLXLD2SERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel2.SerialNumber = value;
        }

        public string svs_getSOLXLD2SERIAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel2.SerialNumber;
            return _rtnVal;
        }
        #endregion

        #region Load2 adapter Labeling
        public void svs_setSOLXLD2LABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel2.Label = value;
        }

        public string svs_getSOLXLD2LABEL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel2.Label;
            return _rtnVal;
        }
        #endregion

        #region Load2 adapter S1P file path
        /// <summary>
        /// The SOLXLD2S1P label routes the file to the second load model, while the other standards
        /// share the same loader.
        /// </summary>
        public void svs_setSOLXLD2S1P(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_LoadS1PFile(channel, port, sysvarlbs.SOLXLD2S1P, value);
        }

        public string svs_getSOLXLD2S1P(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SolxParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.LoadModel2.S1PFileName;
            return _rtnVal;
        }
        #endregion
        #endregion

        #region Solt Short Adapter Reference related methods

        #region short ref adapter serial Number1

        /// <summary>
        /// This method reflects the old set/get serial, where we needed the number of open to pick
        /// the right units. With the additional is open parameters, there's no need for a shorts_1,
        /// shorts_2 etc. This is because modern ss and sl adapters do not have three standards 
        /// anymore.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="marker"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        /// <param name="value"></param>
        public void svs_setSSLTSH1SERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortsModel[0].SerialNumber = value;
        }

        /// <summary>
        /// Index 0 is fixed, so only the first short model is read. The marker does not choose
        /// among shorts here.
        /// </summary>
        public string svs_getSSLTSH1SERIAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortsModel[0].SerialNumber;
            return _rtnVal;
        }
        #endregion

        #region short ref adapter Labeling

        /// <summary>
        /// See above comment for mirrored method.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="marker"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        /// <param name="value"></param>
        public void svs_setSSLTSH1LABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortsModel[0].Label = value;
        }

        public string svs_getSSLTSH1LABEL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortsModel[0].Label;
            return _rtnVal;
        }
        #endregion

        #region short ref adapter S1P Path

        /// <summary>
        /// See above comment for mirrored method.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="marker"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        /// <param name="value"></param>
        public void svs_setSSLTSH1S1P(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_LoadS1PFile(channel, port, sysvarlbs.SSLTSH1S1P, value);
        }

        /// <summary>
        /// This returns the stored S1P file name of the first short model. The setter loads the
        /// file through svs_LoadS1PFile using the SSLTSH1S1P label.
        /// </summary>
        public string svs_getSSLTSH1S1P(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortsModel[0].S1PFileName;
            return _rtnVal;
        }
        #endregion

        #region short ref adapter serial Number2

        /// <summary>
        /// See above comment for mirrored method.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="marker"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        /// <param name="value"></param>
        public void svs_setSSLTSH2SERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortsModel[1].SerialNumber = value;
        }

        /// <summary>
        /// Index 1 is fixed and is the second short model, which matches the number 2 in the
        /// variable name.
        /// </summary>
        public string svs_getSSLTSH2SERIAL(int channel, int trace, int marker, int port, int reg)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            string _rtnVal = svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortsModel[1].SerialNumber;
            return _rtnVal;
        }
        #endregion

        #region short ref adapter Labeling2

        /// <summary>
        /// See above comment for mirrored method.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="marker"></param>
        /// <param name="port"></param>
        /// <param name="reg"></param>
        /// <param name="value"></param>
        public void svs_setSSLTSH2LABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            //This method is based on other methods that set and get setups in the middletier app.
            svs_rfcalibratorptr(channel).SSLTParams.PortConnectors[svs_portnumber(channel, port)]
                .Connector.ConnectorInfo.ShortsModel[1].Label = value;
        }
        #endregion

        #endregion
        #endregion
    }
}
