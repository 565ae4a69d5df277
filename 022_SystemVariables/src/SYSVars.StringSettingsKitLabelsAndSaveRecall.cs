/*
 * Connects named system-variable commands to the instrument's middle-tier objects, with one getter
 * or setter per command. Every handler takes the same channel, trace, marker, port and reg
 * arguments, and setters also take a value string, so the handlers can be used interchangeably;
 * each one reads only the indices its command needs and ignores the rest. Per-channel state is
 * reached through svs_channelptr, svs_traceptr and svs_rfcalibratorptr, and global state through
 * the mts root object and its gpibData, Diagnostics.HardwareCal, Configuration and MixerController
 * members. A setter assigns a property, forwards the value to a helper, or passes it as the file
 * name to a LoadCal or SaveCal call. A getter returns a property or a helper's string. None of the
 * handlers validate or transform their arguments, so any range checks, null handling and parsing
 * happen in the helpers and collections they call.
 */
using System;
using System.IO.Ports;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SystemVariables
{
    public partial class SYSVars
    {






        #region 4.20 Commands



        /// <summary>
        /// The SOLVENXNDEV setters differ only in which N-by-N device they solve. Trace, marker,
        /// port and reg are accepted for the common handler signature and ignored.
        /// </summary>
        public void svs_setSOLVENXNDEV1(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Channel resolves the channel object, and that channel's current application supplies
            // the NByN solver. The device enum is fixed by the command, and value is forwarded
            // unchanged, so any parsing of it happens inside SolveDevice.
            this.svs_channelptr(channel).CurrentApplication.NByNApp.SolveDevice(AC_MiddleTierPublic.MTEnum.NbyNDeviceEnum.Device1, value);

        }

        public void svs_setSOLVENXNDEV2(int channel, int trace, int marker, int port, int reg, string value)
        {
            // This follows the same path as Device1 with only the enum changed. CurrentApplication
            // is read at call time, so the solver reached depends on the application active on
            // that channel when the command arrives.
            this.svs_channelptr(channel).CurrentApplication.NByNApp.SolveDevice(AC_MiddleTierPublic.MTEnum.NbyNDeviceEnum.Device2, value);

        }

        /*******************************user exposed*/

        public void svs_setSOLVENXNDEV3(int channel, int trace, int marker, int port, int reg, string value)
        {
            // This is the Device3 variant of the same call. Only the device enum differs from the
            // two handlers above.
            this.svs_channelptr(channel).CurrentApplication.NByNApp.SolveDevice(AC_MiddleTierPublic.MTEnum.NbyNDeviceEnum.Device3, value);

        }

        /*******************************user exposed*/

        public string svs_getGCREADOUT(int channel, int trace, int marker, int port, int reg)
        {
            // The readout comes from the gain-compression object of the addressed trace, so both
            // channel and trace choose the result. Marker, port and reg have no effect.
            string readout = this.svs_traceptr(channel, trace).GainCompression.GetGCDataReadout();
            return readout;
        }


        /// <summary>
        /// Unlike svs_getGCREADOUT, the results commands are setters. Channel, trace and the value
        /// string go to svs_getgcresults, and nothing is returned to the caller.
        /// </summary>
        public void svs_setGCRESULTSTXT(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The final flag picks the output form: true for the TXT command, false for the CSV
            // one. Value is passed through to svs_getgcresults.
            this.svs_getgcresults(channel, trace, value, true);
        }



        /// <summary>
        /// Apart from the false flag, this call is identical to the TXT handler, so both output
        /// forms go through the same helper with the same channel and trace.
        /// </summary>
        public void svs_setGCRESULTSCSV(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_getgcresults(channel, trace, value, false);
        }


        /// <summary>
        /// This is the one getter here that guards against a missing calibrator. It returns an
        /// empty string instead of failing.
        /// </summary>
        public string svs_getAUTOCALSERIAL(int channel, int trace, int marker, int port, int reg)
        {

            // For NBYUCAL: return auto-calibrator serial

            string serialnum = this.svs_getautocalserial(channel);
            return serialnum;
        }

        #endregion


        #region 5.0 Commands




        /// <summary>
        /// In the SOLX, SSLT and SSST waveguide commands, the marker argument is cast to the kit id
        /// enum and selects the kit. Unlike the autocal serial query, none of them check for a null
        /// calibrator.
        /// </summary>
        public void svs_setSOLXWGLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The cast does not check that marker names a defined kit id. What happens with an
            // out-of-range id depends on the kit collection.
            this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Label = value;
        }


        /// <summary>
        /// This reads the same Label property that svs_setSOLXWGLABEL writes, using the same
        /// marker-to-kit-id cast. A set followed by a get with matching channel and marker
        /// therefore addresses the same kit entry.
        /// </summary>
        public string svs_getSOLXWGLABEL(int channel, int trace, int marker, int port, int reg)
        {
            string label = this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].Label;
            return label;
        }

        /// <summary>
        /// This writes the label of the load standard's model inside the selected SOLX kit, not the
        /// kit's own Label. The kit is still chosen by casting marker.
        /// </summary>
        public void svs_setSOLXWGLOADLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.Label = value;
        }


        /// <summary>
        /// This reads LoadModel.Label from the same kit entry the setter above writes.
        /// </summary>
        public string svs_getSOLXWGLOADLABEL(int channel, int trace, int marker, int port, int reg)
        {
            string label = this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.Label;
            return label;
        }

        /// <summary>
        /// This stores the load model's serial number. The kit-level serial is a separate property,
        /// written by svs_setSOLXWGSERIAL.
        /// </summary>
        public void svs_setSOLXWGLOADSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.SerialNumber = value;
        }


        /// <summary>
        /// This returns LoadModel.SerialNumber for the kit that marker selects on this channel's RF
        /// calibrator.
        /// </summary>
        public string svs_getSOLXWGLOADSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].LoadModel.SerialNumber;
            return value;
        }

        /// <summary>
        /// The model string is held on the kit itself as ModelStr, not on the load or open model.
        /// </summary>
        public void svs_setSOLXWGMODELNUM(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].ModelStr = value;
        }


        /// <summary>
        /// This reads back the kit's ModelStr, the property the setter above assigns.
        /// </summary>
        public string svs_getSOLXWGMODELNUM(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].ModelStr;
            return value;
        }

        /// <summary>
        /// The open-standard label lives on OpenModel inside the kit, in parallel with the load
        /// label on LoadModel.
        /// </summary>
        public void svs_setSOLXWGOPENLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Label = value;
        }


        /// <summary>
        /// This reads OpenModel.Label for the kit that marker selects.
        /// </summary>
        public string svs_getSOLXWGOPENLABEL(int channel, int trace, int marker, int port, int reg)
        {
            string label = this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.Label;
            return label;
        }



        /// <summary>
        /// Setting the open-standard S1P goes through svs_LoadS1PFile, which is given the command
        /// label SOLXWGOPENS1P, instead of assigning the file name property directly. The getter
        /// below reads back S1PFileName.
        /// </summary>
        public void svs_setSOLXWGOPENS1P(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_LoadS1PFile(channel, marker, sysvarlbs.SOLXWGOPENS1P, value);
        }

        /// <summary>
        /// The file name is read from OpenModel.S1PFileName. The setter never assigns that property
        /// itself, so the value reflects whatever svs_LoadS1PFile stored.
        /// </summary>
        public string svs_getSOLXWGOPENS1P(int channel, int trace, int marker, int port, int reg)
        {
            string fname = this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.S1PFileName;
            return fname;
        }


        /// <summary>
        /// This writes the open model's serial, which is separate from both the load model serial
        /// and the kit serial.
        /// </summary>
        public void svs_setSOLXWGOPENSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.SerialNumber = value;
        }


        /// <summary>
        /// This returns OpenModel.SerialNumber for the selected SOLX kit.
        /// </summary>
        public string svs_getSOLXWGOPENSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].OpenModel.SerialNumber;
            return value;
        }


        /// <summary>
        /// This is the kit-level serial number, distinct from the serial numbers held on LoadModel
        /// and OpenModel.
        /// </summary>
        public void svs_setSOLXWGSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].SerialNumber = value;
        }


        /// <summary>
        /// This reads the kit-level SerialNumber that svs_setSOLXWGSERIAL writes.
        /// </summary>
        public string svs_getSOLXWGSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).CalKitAccess.SOLXWaveGuideKits[(CalKitConst.SOLXWaveGuideKitId)marker].SerialNumber;
            return value;
        }




        /// <summary>
        /// The SSLT commands repeat the SOLX shape against the SSLTWaveGuideKits collection,
        /// casting marker to SSLTWaveGuideKitId. The same marker number therefore names an entry in
        /// a different collection with its own enum.
        /// </summary>
        public void svs_setSSLTWGLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].Label = value;
        }


        /// <summary>
        /// This reads the SSLT kit's Label for the kit id taken from marker.
        /// </summary>
        public string svs_getSSLTWGLABEL(int channel, int trace, int marker, int port, int reg)
        {
            string label = this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].Label;
            return label;
        }

        /// <summary>
        /// As with SOLX, the load label sits on the kit's LoadModel rather than on the kit.
        /// </summary>
        public void svs_setSSLTWGLOADLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.Label = value;
        }


        /// <summary>
        /// This reads LoadModel.Label from the SSLT kit that marker selects.
        /// </summary>
        public string svs_getSSLTWGLOADLABEL(int channel, int trace, int marker, int port, int reg)
        {
            string label = this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.Label;
            return label;
        }

        /// <summary>
        /// This stores the SSLT load model's serial, separate from the SSLT kit serial.
        /// </summary>
        public void svs_setSSLTWGLOADSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.SerialNumber = value;
        }


        /// <summary>
        /// This returns the SSLT LoadModel.SerialNumber for the selected kit.
        /// </summary>
        public string svs_getSSLTWGLOADSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].LoadModel.SerialNumber;
            return value;
        }


        /// <summary>
        /// This sets ModelStr on the SSLT kit entry itself.
        /// </summary>
        public void svs_setSSLTWGMODELNUM(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ModelStr = value;
        }


        /// <summary>
        /// This reads back the SSLT kit's ModelStr.
        /// </summary>
        public string svs_getSSLTWGMODELNUM(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].ModelStr;
            return value;
        }


        /// <summary>
        /// This is the kit-level serial for the SSLT kit, not the load model's.
        /// </summary>
        public void svs_setSSLTWGSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].SerialNumber = value;
        }


        /// <summary>
        /// This returns the SSLT kit-level SerialNumber.
        /// </summary>
        public string svs_getSSLTWGSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).CalKitAccess.SSLTWaveGuideKits[(CalKitConst.SSLTWaveGuideKitId)marker].SerialNumber;
            return value;
        }




        /// <summary>
        /// The SSST kit commands expose only label, model and serial. They have no load or open
        /// standard accessors like SOLX and SSLT.
        /// </summary>
        public void svs_setSSSTWGLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Label = value;

        }


        /// <summary>
        /// This reads the Label of the SSST kit, with marker cast to SSSTWaveGuideKitId.
        /// </summary>
        public string svs_getSSSTWGLABEL(int channel, int trace, int marker, int port, int reg)
        {
            string label = this.svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].Label;
            return label;
        }

        /// <summary>
        /// This writes ModelStr on the selected SSST kit.
        /// </summary>
        public void svs_setSSSTWGMODELNUM(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ModelStr = value;

        }


        /// <summary>
        /// This reads back the SSST kit's ModelStr.
        /// </summary>
        public string svs_getSSSTWGMODELNUM(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].ModelStr;
            return value;
        }


        /// <summary>
        /// This sets the SSST kit's SerialNumber, the only serial that SSST exposes here.
        /// </summary>
        public void svs_setSSSTWGSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].SerialNumber = value;

        }


        /// <summary>
        /// This returns the SSST kit's SerialNumber for the kit id taken from marker.
        /// </summary>
        public string svs_getSSSTWGSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).CalKitAccess.SSSTWaveGuideKits[(CalKitConst.SSSTWaveGuideKitId)marker].SerialNumber;
            return value;
        }


        /// <summary>
        /// The microstrip parameters belong to the channel's RF calibrator, so each channel keeps
        /// its own label, model and serial.
        /// </summary>
        public void svs_setRFCMICROLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).MicrostripParam.Label = value;

        }


        /// <summary>
        /// This reads MicrostripParam.Label from the channel's RF calibrator. Marker plays no part,
        /// unlike the waveguide kit commands.
        /// </summary>
        public string svs_getRFCMICROLABEL(int channel, int trace, int marker, int port, int reg)
        {
            string label = this.svs_rfcalibratorptr(channel).MicrostripParam.Label;
            return label;
        }

        /// <summary>
        /// This writes the microstrip ModelStr for the addressed channel only.
        /// </summary>
        public void svs_setRFCMICROMODELSTR(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).MicrostripParam.ModelStr = value;

        }


        /// <summary>
        /// This returns the microstrip ModelStr stored on this channel's calibrator.
        /// </summary>
        public string svs_getRFCMICROMODELSTR(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).MicrostripParam.ModelStr;
            return value;
        }


        /// <summary>
        /// This sets the microstrip SerialNumber on the channel's RF calibrator.
        /// </summary>
        public void svs_setRFCMICROSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_rfcalibratorptr(channel).MicrostripParam.SerialNumber = value;

        }


        /// <summary>
        /// This reads back the microstrip SerialNumber for the channel.
        /// </summary>
        public string svs_getRFCMICROSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            string value = this.svs_rfcalibratorptr(channel).MicrostripParam.SerialNumber;
            return value;
        }


        /// <summary>
        /// The hardware-cal commands below are global. They ignore channel and all other indices
        /// and pass the value straight through as the file name to load or save.
        /// </summary>
        public void svs_setRECALLALC(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The value string is passed unchanged as the file name to LoadCal, so path handling
            // and failure reporting belong to AlcCal.
            this.mts.Diagnostics.HardwareCal.AlcCal.LoadCal(value);
        }

        /*******************************user exposed*/

        public void svs_setSAVEALC(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The save counterpart of the call above, on the same AlcCal object and with the same
            // file-name argument.
            this.mts.Diagnostics.HardwareCal.AlcCal.SaveCal(value);
        }


        /// <summary>
        /// LoadAllHWCal loads every hardware cal in one call, whereas the other RECALL commands
        /// each load a single cal object.
        /// </summary>
        public void svs_setRECALLALL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.LoadAllHWCal(value);
        }

        /*******************************user exposed*/

        public void svs_setSAVEALL(int channel, int trace, int marker, int port, int reg, string value)
        {
            // SaveAllHWCal is the counterpart of LoadAllHWCal and writes all hardware cals through
            // one call.
            this.mts.Diagnostics.HardwareCal.SaveAllHWCal(value);
        }


        /// <summary>
        /// This recalls the AnalogInCal object from the named file.
        /// </summary>
        public void svs_setRECALLAIC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.AnalogInCal.LoadCal(value);
        }

        /*******************************user exposed*/

        public void svs_setSAVEAIC(int channel, int trace, int marker, int port, int reg, string value)
        {
            // This saves AnalogInCal to the named file, paired with RECALLAIC.
            this.mts.Diagnostics.HardwareCal.AnalogInCal.SaveCal(value);
        }


        /// <summary>
        /// The PTC commands act on SourceCal, so the command name and the object name differ.
        /// </summary>
        public void svs_setRECALLPTC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.SourceCal.LoadCal(value);
        }

        /*******************************user exposed*/

        public void svs_setSAVEPTC(int channel, int trace, int marker, int port, int reg, string value)
        {
            // This saves SourceCal under the given file name.
            this.mts.Diagnostics.HardwareCal.SourceCal.SaveCal(value);
        }


        public void svs_setRECALLSLC(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The source LO cal and SQM power cal commands always use internal source INT1, and no
            // other source can be chosen through these commands.
            this.mts.Diagnostics.HardwareCal.LoCals[AC_MiddleTierPublic.MTEnum.IntSrcEnum.INT1].LoadCal(value);
        }

        /*******************************user exposed*/

        public void svs_setSAVESLC(int channel, int trace, int marker, int port, int reg, string value)
        {
            // This saves the INT1 entry of LoCals, the same entry that RECALLSLC loads.
            this.mts.Diagnostics.HardwareCal.LoCals[AC_MiddleTierPublic.MTEnum.IntSrcEnum.INT1].SaveCal(value);
        }


        /// <summary>
        /// This recalls TenMHzCal from the named file.
        /// </summary>
        public void svs_setRECALLTMZ(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.TenMHzCal.LoadCal(value);
        }

        /*******************************user exposed*/

        public void svs_setSAVETMZ(int channel, int trace, int marker, int port, int reg, string value)
        {
            // This saves TenMHzCal under the given file name.
            this.mts.Diagnostics.HardwareCal.TenMHzCal.SaveCal(value);
        }


        /// <summary>
        /// As with the LO cals, SQMPowerCals is indexed by internal source, and only INT1 is
        /// reachable.
        /// </summary>
        public void svs_setSAVESQM(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.SQMPowerCals[AC_MiddleTierPublic.MTEnum.IntSrcEnum.INT1].SaveCal(value);
        }

        /*******************************user exposed*/

        public void svs_setRECALLSQM(int channel, int trace, int marker, int port, int reg, string value)
        {
            // This loads the INT1 SQM power cal from the named file, paired with SAVESQM above.
            this.mts.Diagnostics.HardwareCal.SQMPowerCals[AC_MiddleTierPublic.MTEnum.IntSrcEnum.INT1].LoadCal(value);
        }


        /// <summary>
        /// This returns whatever svs_whatsnext reports about the next calibration step. Every index
        /// argument is ignored.
        /// </summary>
        public string svs_getWHATNEXTCALSTEP(int channel, int trace, int marker, int port, int reg)
        {
            string data = this.svs_whatsnext();
            return data;
        }


        /// <summary>
        /// This sets the label of the user-defined parameter on the addressed trace, so each trace
        /// keeps its own label.
        /// </summary>
        public void svs_setDEFPARMLABEL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).UserDefine.Label = value;

        }


        /// <summary>
        /// This reads UserDefine.Label from the trace that channel and trace select.
        /// </summary>
        public string svs_getDEFPARMLABEL(int channel, int trace, int marker, int port, int reg)
        {
            string label = this.svs_traceptr(channel, trace).UserDefine.Label;
            return label;
        }


        public string svs_getSRC2MODEL(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the model of external source S2 regardless of the channel given.
            string model = this.mts.ExternalSrcs[AC_MiddleTierPublic.MTEnum.ExtSrcEnum.S2].ModelStr;
            return model;
        }

        #endregion


        #region 6.0 Commands



        /// <summary>
        /// The three FOURPTS queries read the external test set information in the configuration
        /// and ignore every index argument. This one returns MPName.
        /// </summary>
        public string svs_getFOURPTSMODEL(int channel, int trace, int marker, int port, int reg)
        {
            string name = this.mts.Configuration.ExtTestSetInfo.MPName;
            return name;
        }

        /// <summary>
        /// This returns the external test set's RevId.
        /// </summary>
        public string svs_getFOURPTSREV(int channel, int trace, int marker, int port, int reg)
        {
            string revid = this.mts.Configuration.ExtTestSetInfo.RevId;
            return revid;
        }

        /// <summary>
        /// This returns the external test set's VerId.
        /// </summary>
        public string svs_getFOURPTSVER(int channel, int trace, int marker, int port, int reg)
        {
            string verid = this.mts.Configuration.ExtTestSetInfo.VerId;
            return verid;
        }


        /// <summary>
        /// The false flag asks svs_createthrulist for the connected-port pairs. GETHYBRIDPAIRS
        /// passes true for the hybrid pairs.
        /// </summary>
        public string svs_getGETPORTPAIRS(int channel, int trace, int marker, int port, int reg)
        {
            // what are the port pairs for ports connected
            String str = this.svs_createthrulist(channel, false);
            return str;
        }


        public string svs_getGETASSIGNS3PFILEPORT(int channel, int trace, int marker, int port, int reg)
        {
            // Only the s3p query takes the port argument. The s4p file-port query is keyed by
            // channel alone.
            string qstr = this.svs_query_s3pfileportassign(channel, port);
            return qstr;
        }




        public string svs_getGETASSIGNS4PFILEPORT(int channel, int trace, int marker, int port, int reg)
        {
            string qstr = this.svs_query_s4pfileportassign(channel);
            return qstr;
        }


        public void svs_setSAVELMT(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The limit file is saved and recalled through the LimitController of the addressed
            // trace.
            this.svs_traceptr(channel, trace).LimitController.SaveLimit(value);
        }


        /// <summary>
        /// Recall uses the same per-trace LimitController as the save above, and the file name is
        /// passed unchanged.
        /// </summary>
        public void svs_setRECALLLMT(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).LimitController.RecallLimit(value);
        }


        /// <summary>
        /// The flex definition query is keyed by channel alone.
        /// </summary>
        public string svs_getQUERYFLEXDEF(int channel, int trace, int marker, int port, int reg)
        {
            string data = this.svs_query_flexdef(channel);
            return data;
        }


        public string svs_getGETGCPOINT(int channel, int trace, int marker, int port, int reg)
        {
            // Marker is passed through to select the gain-compression point.
            string data = this.svc_getgcdata(channel, trace, marker);
            return data;
        }



        #region SCPI 3.2 Commands

        /// <summary>
        /// These setters go through the same svs_set_* helpers used by the user-exposed API, so
        /// both paths write the same gpibData fields.
        /// </summary>
        public void svs_setDUTIDENTITY(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_set_dutidentity(value);
        }


        /// <summary>
        /// This reads DutIdentity straight from gpibData instead of calling a getter helper, so it
        /// returns whatever svs_set_dutidentity last stored there.
        /// </summary>
        public string svs_getDUTIDENTITY(int channel, int trace, int marker, int port, int reg)
        {
            String temp = this.mts.gpibData.DutIdentity;
            return temp;
        }

        /// <summary>
        /// The value goes to svs_set_dutmodelserial, and any formatting it applies is what the
        /// getter below returns.
        /// </summary>
        public void svs_setDUTMODELSERIAL(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_set_dutmodelserial(value);
        }


        /// <summary>
        /// This reads DutModelSerial directly from gpibData.
        /// </summary>
        public string svs_getDUTMODELSERIAL(int channel, int trace, int marker, int port, int reg)
        {
            String temp = this.mts.gpibData.DutModelSerial;
            return temp;
        }

        /// <summary>
        /// The operator comment is set through its helper and is global, with no channel involved.
        /// </summary>
        public void svs_setOPERATORCOMMENT(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_set_operatorcomment(value);
        }


        /// <summary>
        /// This returns OperatorComment as stored in gpibData.
        /// </summary>
        public string svs_getOPERATORCOMMENT(int channel, int trace, int marker, int port, int reg)
        {
            String temp = this.mts.gpibData.OperatorComment;
            return temp;
        }

        /// <summary>
        /// The operator name goes through svs_set_operatorname, so this handler and the
        /// user-exposed API share one write path.
        /// </summary>
        public void svs_setOPERATORNAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_set_operatorname(value);
        }


        /// <summary>
        /// This reads OperatorName directly from gpibData.
        /// </summary>
        public string svs_getOPERATORNAME(int channel, int trace, int marker, int port, int reg)
        {
            String temp = this.mts.gpibData.OperatorName;
            return temp;
        }

        #endregion




        public void svs_setGPIBPASSTHRU(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Port selects the target instrument, using the numbering in svs_send_dedicated_cmd.
            // Channel, trace, marker and reg are ignored.
            this.svs_send_dedicated_cmd(port, value);
        }


        public string svs_getGPIBPASSTHRU(int channel, int trace, int marker, int port, int reg)
        {
            // Here reg matters only for port 7, where it selects which response buffer is read.
            string str = this.svs_receive_response(port, reg);
            return str;
        }


        /// <summary>
        /// All three DATETIMENOW queries call helpers at request time, so each call yields a fresh
        /// value. This one uses svs_getdatetimenow24.
        /// </summary>
        public string svs_getDATETIMENOW24(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.svs_getdatetimenow24();
            return str;
        }


        /// <summary>
        /// The T variant calls svs_getdatetimenow24t.
        /// </summary>
        public string svs_getDATETIMENOW24T(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.svs_getdatetimenow24t();
            return str;
        }


        /// <summary>
        /// This calls svs_getdatetimenow.
        /// </summary>
        public string svs_getDATETIMENOW(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.svs_getdatetimenow();
            return str;
        }



        /// <summary>
        /// This builds the trace definition string for the addressed trace through
        /// svs_create_tracedefstring.
        /// </summary>
        public string svs_getRESPONSESTRING(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.svs_create_tracedefstring(channel, trace);
            return str;
        }


        /// <summary>
        /// This returns the path from svs_lpcpath, ignoring all indices.
        /// </summary>
        public string svs_getHIDLPCPATH(int channel, int trace, int marker, int port, int reg)
        {
            string path = this.svs_lpcpath();
            return path;
        }


        /// <summary>
        /// This returns the string from svs_l3comdatetime, ignoring all indices.
        /// </summary>
        public string svs_getL3COMDATETIME(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.svs_l3comdatetime();
            return str;
        }

        /// <summary>
        /// DateStr and TimeStr are read from gpibData as stored, unlike the DATETIMENOW queries,
        /// which compute their value through helpers.
        /// </summary>
        public string svs_getGETDATESTR(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.mts.gpibData.DateStr;
            return str;
        }

        /// <summary>
        /// This returns the stored TimeStr from gpibData.
        /// </summary>
        public string svs_getGETTIMESTR(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.mts.gpibData.TimeStr;
            return str;
        }



        /// <summary>
        /// The title is stored on the channel object, so each channel has its own title.
        /// </summary>
        public void svs_setCHANTITLE(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_channelptr(channel).ChannelTitle = value;
        }


        /// <summary>
        /// This reads ChannelTitle back from the addressed channel.
        /// </summary>
        public string svs_getCHANTITLE(int channel, int trace, int marker, int port, int reg)
        {
            string temp = this.svs_channelptr(channel).ChannelTitle;
            return temp;
        }




        /// <summary>
        /// This s4p port-assignment query takes channel and trace, while the s4p file-port query
        /// uses channel alone.
        /// </summary>
        public string svs_getGETASSIGNS4PPORT(int channel, int trace, int marker, int port, int reg)
        {
            string data = this.svs_query_s4pportassign(channel, trace);
            return data;
        }


        /// <summary>
        /// This builds the SxP ignore list for the addressed channel and trace through
        /// svs_createsxpignorelist.
        /// </summary>
        public string svs_getGETSXPSPARAMS(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.svs_createsxpignorelist(channel, trace);
            return str;
        }


        public void svs_setHYBRIDFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The channel argument is dropped: svs_set_hybridfile always writes into channel 0,
            // while the getter below is handed only the trace.
            this.svs_set_hybridfile(trace, value);
        }


        /// <summary>
        /// Like the setter above, this passes only trace to its helper.
        /// </summary>
        public string svs_getHYBRIDFILE(int channel, int trace, int marker, int port, int reg)
        {
            string msgstr = this.svs_get_hybridfile(trace);
            return msgstr;
        }



        /// <summary>
        /// Channel and port go to svs_load_hybrid_s2pthrufile along with the file name, which is
        /// handed over rather than assigned, so any loading or parsing happens in that helper.
        /// </summary>
        public void svs_setHYBRIDS2PTHRUFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_load_hybrid_s2pthrufile(channel, port, value);
        }


        public string svs_getHYBRIDS2PTHRUFILE(int channel, int trace, int marker, int port, int reg)
        {
            // Port is cast to TransmissionPort without a range check. The setter above instead
            // passes channel and port to svs_load_hybrid_s2pthrufile.
            string fname = this.svs_rfcalibratorptr(channel).HybridCal.HybridCalTransmissionPorts[(TransmissionPort)port].S2PThruFile;
            return fname;
        }

        public string svs_getGETHYBRIDPAIRS(int channel, int trace, int marker, int port, int reg)
        {
            // what are the port pairs for a hybrid
            string str = this.svs_createthrulist(channel, true);
            return str;
        }


        /// <summary>
        /// This builds the limit-line reply for the addressed channel and trace through
        /// svs_querylimitline.
        /// </summary>
        public string svs_getGETLIMITLINE(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.svs_querylimitline(channel, trace);
            return str;
        }


        public string svs_getGETINDEXEDLINE(int channel, int trace, int marker, int port, int reg)
        {
            // Marker is passed through to svs_queryindexedline, so the marker argument affects the
            // reply.
            string str = this.svs_queryindexedline(channel, trace, marker);
            return str;
        }

        #endregion


        #region 8.0 Commands

        /// <summary>
        /// The 8.0 hardware cal commands follow the same pattern as the earlier ones: each pairs
        /// LoadCal and SaveCal on one HardwareCal member, and the value is the file name.
        /// </summary>
        public void svs_setRECALLBBSLC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModularBBLoCal.LoadCal(value);
        }


        /// <summary>
        /// This saves ModularBBLoCal, paired with RECALLBBSLC.
        /// </summary>
        public void svs_setSAVEBBSLC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModularBBLoCal.SaveCal(value);
        }


        /// <summary>
        /// This recalls ModularBBStdAlcCal from the named file.
        /// </summary>
        public void svs_setRECALLBBSTDALC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModularBBStdAlcCal.LoadCal(value);
        }


        /// <summary>
        /// This saves ModularBBStdAlcCal under the given file name.
        /// </summary>
        public void svs_setSAVEBBSTDALC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModularBBStdAlcCal.SaveCal(value);
        }



        /// <summary>
        /// The IF and RF leveling cals are separate objects under ModBBAlcCals, unlike the MMIC
        /// commands further down, which share one object.
        /// </summary>
        public void svs_setRECALLBBIFALC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModBBAlcCals.IFLevelingCal.LoadCal(value);
        }


        /// <summary>
        /// This saves the IF leveling cal, paired with RECALLBBIFALC.
        /// </summary>
        public void svs_setSAVEBBIFALC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModBBAlcCals.IFLevelingCal.SaveCal(value);
        }


        /// <summary>
        /// This recalls RFLevelingCal from the named file.
        /// </summary>
        public void svs_setRECALLBBRFALC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModBBAlcCals.RFLevelingCal.LoadCal(value);
        }


        /// <summary>
        /// This saves RFLevelingCal under the given file name.
        /// </summary>
        public void svs_setSAVEBBRFALC(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModBBAlcCals.RFLevelingCal.SaveCal(value);
        }

        /// <summary>
        /// This sets TraceName on the addressed trace object.
        /// </summary>
        public void svs_setALTTRACENAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).TraceName = value;
        }


        /// <summary>
        /// This reads TraceName back from the trace that channel and trace select.
        /// </summary>
        public string svs_getALTTRACENAME(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.svs_traceptr(channel, trace).TraceName;
            return str;
        }



        /// <summary>
        /// CmdPrevious is assigned directly, but the current command goes through
        /// svs_archive_current_command rather than a plain assignment.
        /// </summary>
        public void svs_setCMDPREVIOUS(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.gpibData.CmdPrevious = value;
        }


        /// <summary>
        /// This reads CmdPrevious back from gpibData.
        /// </summary>
        public string svs_getCMDPREVIOUS(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.mts.gpibData.CmdPrevious;
            return str;
        }



        public void svs_setCMDCURRENT(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_archive_current_command(value);
        }


        /// <summary>
        /// This reads CmdCurrent directly. The setter writes it only through
        /// svs_archive_current_command, so the value returned here is whatever that helper left in
        /// gpibData.
        /// </summary>
        public string svs_getCMDCURRENT(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.mts.gpibData.CmdCurrent;
            return str;
        }


        /// <summary>
        /// The value goes to svs_PrintServiceLogs, and this command has no getter.
        /// </summary>
        public void svs_setPRINTLOGS(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_PrintServiceLogs(value);
        }


        /// <summary>
        /// The logo path is written through svs_set_logobmp but read back from gpibData.LogoPath,
        /// so the getter sees whatever that helper stored.
        /// </summary>
        public void svs_setSETLOGOBMP(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_set_logobmp(value);
        }


        /// <summary>
        /// This returns LogoPath as held in gpibData.
        /// </summary>
        public string svs_getSETLOGOBMP(int channel, int trace, int marker, int port, int reg)
        {
            string tstr = this.mts.gpibData.LogoPath;
            return tstr;
        }


        public string svs_getTS3739ALCFREQPWR(int channel, int trace, int marker, int port, int reg)
        {
            // Marker is passed through to svs_QueryFreqPower, so the marker argument affects the
            // reply.
            string qstr = this.svs_QueryFreqPower(marker);
            return qstr;
        }

        /// <summary>
        /// Mixer wizard setups are saved and recalled through MixerController with value as the
        /// file name, and no channel is involved.
        /// </summary>
        public void svs_setSAVEWIZSETUP(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.MixerController.MixerWizard.SaveSetup(value);
        }


        /// <summary>
        /// This recalls a setup from the named file into the same MixerWizard that SaveSetup writes
        /// from.
        /// </summary>
        public void svs_setRECALLWIZSETUP(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.MixerController.MixerWizard.RecallSetup(value);
        }


        public void svs_setSAVEMMICALIF(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The IF and RF MMIC commands share the single ModularMMIFLevelingAlcCal object. Only
            // the SourceLeveling argument tells the two save and load paths apart.
            this.mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.SaveCal(value, AC_MiddleTierPublic.MTEnum.SourceLeveling.IF);
        }


        /// <summary>
        /// This loads the IF leveling data from the named file. It uses the same object and the
        /// same SourceLeveling.IF argument as SAVEMMICALIF.
        /// </summary>
        public void svs_setLOADMMICALIF(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.LoadCal(value, AC_MiddleTierPublic.MTEnum.SourceLeveling.IF);
        }


        /// <summary>
        /// This saves with SourceLeveling.RF on the shared MMIC leveling cal object.
        /// </summary>
        public void svs_setSAVEMMICALRF(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.SaveCal(value, AC_MiddleTierPublic.MTEnum.SourceLeveling.RF);
        }


        /// <summary>
        /// This loads the RF leveling data, paired with SAVEMMICALRF.
        /// </summary>
        public void svs_setLOADMMICALRF(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.mts.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.LoadCal(value, AC_MiddleTierPublic.MTEnum.SourceLeveling.RF);
        }


        /// <summary>
        /// This reports the USB drive through svs_getusbdrive, ignoring every index argument.
        /// </summary>
        public string svs_getGETUSBDRIVE(int channel, int trace, int marker, int port, int reg)
        {
            string str = this.svs_getusbdrive();
            return str;
        }

        #endregion





    }
}
