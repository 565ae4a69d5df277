/*
 * Command actions for a partial class that forwards remote commands to the measurement middle
 * tier. Every svs_set method and every svs_get method shares one signature of five ints: channel,
 * trace, marker, port and reg. Each handler uses only the arguments it needs. The set handlers
 * each forward to one helper, the mts object or a calibrator or trace object, while the get
 * handlers hand back data buffers from traces, channels, mts.gpibData or the gc list fields. The
 * private helpers below them cover mouse and on-screen keyboard control, segmented sweep
 * averaging, reference plane settings, IMDView options and Advanced Fast CW receivers. Every
 * reference plane setter calls BlockifIMDView first, so those commands throw while IMDView is on
 * for the channel.
 */
using System;
using System.Collections.Generic;
using System.Threading;                 // Message Queue
using System.Drawing;

using Microsoft.Win32;



using AC_SerialIO;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;             // Provides support for matrices in which elements are arranged in a twodimensional ordering of rows and columns.


using System.Windows.Forms;     // Only for mouse cursor


using System.Diagnostics;

namespace SystemVariables
{
    public partial class SYSVars
    {
        #region svs_set methods

        /// <summary>
        /// Ignores marker, port and reg and passes channel and trace to svs_limit_display, with the
        /// fixed value 1 in both remaining argument slots.
        /// </summary>
        public void svs_setUPPERLIMDISPON(int channel, int trace, int marker, int port, int reg)
        {
            svs_limit_display(channel, trace, 1, 1);
        }

        public void svs_setCLEARACTIVESEG(int channel, int trace, int marker, int port, int reg)
        {
            svs_ClearActiveSegment(channel, trace);
        }

        public void svs_setTFRCLEAR(int channel, int trace, int marker, int port, int reg)
        {
            svs_cleartfrcals(channel);
        }

        public void svs_setSETTHREEPORTCAL(int channel, int trace, int marker, int port, int reg)
        {
            // Passes 0 in the second and fourth slots of svs_setthreeportcal. The LRL handler
            // below calls the same helper but forwards marker and reg in those slots instead.
            svs_setthreeportcal(channel, 0, port, 0);
        }

        public void svs_setSETTHREEPORTLRLCAL(int channel, int trace, int marker, int port, int reg)
        {
            svs_setthreeportcal(channel, marker, port, reg);
        }

        public void svs_setSETFOURPORTCAL(int channel, int trace, int marker, int port, int reg)
        {
            // The three four-port handlers use separate helpers: the plain one takes only channel,
            // while the LRL and ECAL ones also take port.
            svs_setfourportcal(channel);
        }

        public void svs_setSETFOURPORTLRLCAL(int channel, int trace, int marker, int port, int reg)
        {
            svs_setfourportlrlcal(channel, port);
        }

        public void svs_setSETFOURPORTECAL(int channel, int trace, int marker, int port, int reg)
        {
            svs_setfourportecal(channel, port);
        }

        public void svs_setCLEARPORTPAIRS(int channel, int trace, int marker, int port, int reg)
        {
            // Shares svs_cleartranspairs with svs_setCLEARHYBRIDPAIRS; false selects the plain
            // port pairs here, and true is passed for hybrid pairs.
            svs_cleartranspairs(channel, false);
        }

        public void svs_setFLEXCLEAR(int channel, int trace, int marker, int port, int reg)
        {
            svs_clear_flexterms(channel);
        }

        public void svs_setFLEXAPPLY(int channel, int trace, int marker, int port, int reg)
        {
            // Calls ApplySelection directly on the FlexibleCal object of the channel's calibrator,
            // with no svs helper in between.
            svs_rfcalibratorptr(channel).FlexibleCal.ApplySelection();
        }

        public void svs_setWAITMEASSTD(int channel, int trace, int marker, int port, int reg)
        {
            // Passes trace first and channel second, which is not the channel-first order used by
            // most helpers here. The LRX handler below calls the same helper with reg as a fourth
            // argument.
            svs_waitformeasurecaldata(trace, channel, port);
        }

        public void svs_setWAITMEASLRXSTD(int channel, int trace, int marker, int port, int reg)
        {
            svs_waitformeasurecaldata(trace, channel, port, reg);
        }

        public void svs_setSYSREBOOT(int channel, int trace, int marker, int port, int reg)
        {
            // Reboot and shutdown use one gpibData method: true here requests a reboot, and false
            // in the next handler requests a shutdown.
            mts.gpibData.setRebootOrShutdown(true);
        }

        public void svs_setSYSSHUTDOWN(int channel, int trace, int marker, int port, int reg)
        {
            mts.gpibData.setRebootOrShutdown(false);
        }

       public void svs_setDEFMIDDLETIER(int channel, int trace, int marker, int port, int reg)
        {
            // Only waits for a reset to finish through svs_WaitForEndOfReset and issues no reset
            // call itself.
            svs_WaitForEndOfReset();
        }

        public void svs_setDEFGPIBDATA(int channel, int trace, int marker, int port, int reg)
        {
            mts.gpibData.DefaultSetup();
        }

        public void svs_setENABLEMARKERTRACEDATA(int channel, int trace, int marker, int port, int reg)
        {
            svs_enable_markertrace_data();
        }

        public void svs_setENABLEMARKERDATA(int channel, int trace, int marker, int port, int reg)
        {
            svs_enable_marker_data();
        }

        public void svs_setENABLETRACEDATA(int channel, int trace, int marker, int port, int reg)
        {
            svs_enable_trace_data();
        }

        public void svs_setCLEARSPGCA(int channel, int trace, int marker, int port, int reg)
        {
            svs_clear_gcflags();
        }

        public void svs_setDONRMS(int channel, int trace, int marker, int port, int reg)
        {
            svs_do_nrms(true);
        }

        public void svs_setSETUPSPGCT(int channel, int trace, int marker, int port, int reg)
        {
            // Both spgct setups call svs_set_spgct with true; selector 1 is used here and selector
            // 2 by svs_setSETUPSPAMPMT.
            svs_set_spgct(1, true);
        }

        public void svs_setSETUPSPAMPMT(int channel, int trace, int marker, int port, int reg)
        {
            svs_set_spgct(2, true);
        }

        public void svs_setSETUPMFGCT(int channel, int trace, int marker, int port, int reg)
        {
            svs_set_mfgct();
        }

        public void svs_setSETUPD14(int channel, int trace, int marker, int port, int reg)
        {
            // Forwards marker as the third argument of the four-trace display setup, next to
            // channel and trace.
            svs_set_fourtrace_display(channel, trace, marker);
        }

        public void svs_setGETEVENTLOG(int channel, int trace, int marker, int port, int reg)
        {
            // Only reg is forwarded, as the sole argument of svs_writeeventlog.
            svs_writeeventlog(reg);
        }

        public void svs_setSETDATESTR(int channel, int trace, int marker, int port, int reg)
        {
            // The date helper takes marker, port and reg, while the time handler below passes only
            // marker and port.
            svs_forml3comdate(marker, port, reg);

        }

        public void svs_setSETTIMESTR(int channel, int trace, int marker, int port, int reg)
        {
            svs_forml3comtime(marker, port);
        }

        public void svs_setCLEARLINCAL(int channel, int trace, int marker, int port, int reg)
        {
            svs_clear_lincal();
        }

        public void svs_setCLEARFPCCAL(int channel, int trace, int marker, int port, int reg)
        {
            svs_clear_fpccal();
        }

        public void svs_setMAKECALDATA(int channel, int trace, int marker, int port, int reg)
        {
            svs_createcwcaldatafiles();
        }

        public void svs_setSETNMKR(int channel, int trace, int marker, int port, int reg)
        {
            svs_set_nmkr(channel);
        }

        public void svs_setRESTOREGC(int channel, int trace, int marker, int port, int reg)
        {
            svs_restore_gaincompression();
        }

        public void svs_setSETUPLIMITSEGS(int channel, int trace, int marker, int port, int reg)
        {
            svs_setup_lightning_limits(channel, trace);
        }

        public void svs_setIGNORECLEAR(int channel, int trace, int marker, int port, int reg)
        {
            svs_set_ignoreclear(channel, trace);
        }

        public void svs_setSETUPHFULL2(int channel, int trace, int marker, int port, int reg)
        {
            svs_setup_hybridfull2(channel, port);
        }

        public void svs_setSETUPHFULL3(int channel, int trace, int marker, int port, int reg)
        {
            svs_setup_hybridfull3(channel, port);
        }

        public void svs_setSETUPHFULL4A(int channel, int trace, int marker, int port, int reg)
        {
            svs_setup_hybridfull4A(channel);
        }

        public void svs_setSETUPHFULL4B(int channel, int trace, int marker, int port, int reg)
        {
            svs_setup_hybridfull4B(channel, port);
        }

        // MUST be label "MEASURE_HYBRID_THRU"
        public void svs_setMEASHYBRIDTHRU(int channel, int trace, int marker, int port, int reg)
        {
            // Casts the raw port value straight to TransmissionPort with no minus-one offset,
            // unlike the port-indexed calls further down that subtract 1. The MEASHYBRID handler
            // reaches the calibrator through svs_measure_hybridthru instead.
            svs_rfcalibratorptr(channel).MeasureHybridCalTransmission((MTEnum.TransmissionPort)port);
        }

        public void svs_setMEASHYBRID(int channel, int trace, int marker, int port, int reg)
        {
            svs_measure_hybridthru(channel, port);
        }

        public void svs_setCLEARHYBRIDPAIRS(int channel, int trace, int marker, int port, int reg)
        {
            svs_cleartranspairs(channel, true);
        }

        public void svs_setPRINTGRAPHICS(int channel, int trace, int marker, int port, int reg)
        {
            svs_PrintPrinterGraphics();
        }

        public void svs_setSAVEGRAPHIC(int channel, int trace, int marker, int port, int reg)
        {
            // trace and marker become the two arguments of svs_CreateGraphic; channel, port and
            // reg are ignored.
            svs_CreateGraphic(trace, marker);
        }

        public void svs_setPRRINTBITMAP(int channel, int trace, int marker, int port, int reg)
        {
            svs_PrintBitmap();
        }

        public void svs_setREFRESHON(int channel, int trace, int marker, int port, int reg)
        {
            // REFRESHON and REFRESHOFF write the draw-on-idle flag on mts directly. TESTREFRESHON
            // goes through svs_reenabledrawonidle instead.
            mts.SetDrawOnIdleFlag(true);
        }

        public void svs_setTESTREFRESHON(int channel, int trace, int marker, int port, int reg)
        {
            svs_reenabledrawonidle();
        }

        public void svs_setREFRESHOFF(int channel, int trace, int marker, int port, int reg)
        {
            mts.SetDrawOnIdleFlag(false);
        }


        public void svs_setLIMNLINEDELETE(int channel, int trace, int marker, int port, int reg)
        {
            // marker is taken as a one-based segment number and converted to a zero-based index;
            // marker 3 deletes the segment at index 2.
            svs_traceptr(channel, trace).LimitController.DeleteLimitSegmentAt(marker-1);
        }

        public void svs_setALLOFFALTTRCNAME(int channel, int trace, int marker, int port, int reg)
        {
            svs_channelptr(channel).CurrentApplication.TraceCollection.TurnOffAllAlternateTraceDisplay();
        }

        public void svs_setALLONALTTRCNAME(int channel, int trace, int marker, int port, int reg)
        {
            svs_channelptr(channel).CurrentApplication.TraceCollection.TurnOnAllAlternateTraceDisplay();
        }

        public void svs_setNEXTLIMITSEG(int channel, int trace, int marker, int port, int reg)
        {
            // NEXTLIMITSEG and ATTACHLIMITSEG share svs_begin_next_limit and differ only in its
            // flag: true here, false for attach.
            svs_begin_next_limit(channel, trace, true);
        }

        public void svs_setATTACHLIMITSEG(int channel, int trace, int marker, int port, int reg)
        {
            svs_begin_next_limit(channel, trace, false);
        }

        public void svs_setSETUPSRCS(int channel, int trace, int marker, int port, int reg)
        {
            svs_setupsrcs(trace, marker);
        }

        // added these to fix set up order for CL & SV
        public void svs_setSETCLBMM(int channel, int trace, int marker, int port, int reg)
        {
            // Each of the two handlers calls its parameterless helper and ignores all five
            // arguments.
            svs_setclbmm();
        }

        public void svs_setSETSVBMM(int channel, int trace, int marker, int port, int reg)
        {
            svs_setsvbmm();
        }
        //////////////////////////////////////////////

        public void svs_setSETISED1(int channel, int trace, int marker, int port, int reg)
        {
            // Calls the flag helpers setuped1flag and setuped2flag, which take no arguments, so
            // every command argument is dropped.
            setuped1flag();
        }

        public void svs_setSETISED2(int channel, int trace, int marker, int port, int reg)
        {
            setuped2flag();
        }


        public void svs_setSTOREDFMM(int channel, int trace, int marker, int port, int reg)
        {
            svs_traceptr(channel, trace).StoreDataMemMathToMemory();
        }

        public void svs_setIMDCONFIGUREANDVALIDATE(int channel, int trace, int marker, int port, int reg)
        {
            svs_imd_configureandvalidate(channel);
       }

        public void svs_setIMDNORMCAL(int channel, int trace, int marker, int port, int reg)
        {
            svs_imd_perform_normcal(channel);
        }

        public void svs_setEYEDONEBTNCLICK(int channel, int trace, int marker, int port, int reg)
        {
            svs_eye_validateandexecute(channel, trace);
        }

        public void svs_setMOUSECLICK(int channel, int trace, int marker, int port, int reg)
        {
            // Delegates to svs_mouseClick, which switches to local mode, clicks at the current
            // cursor position and then returns to remote mode.
            svs_mouseClick();
        }

        public void svs_setMTRLMEASLINE(int channel, int trace, int marker, int port, int reg)
        {
            // Forwards reg minus one as the last argument, so reg 1 reaches the helper as 0. The
            // MTRL match handler below passes reg unchanged and puts it before port.
            svs_PerformMtrlLineMeasurement(channel, port, reg-1);
        }

        public void svs_setMTRLMEASMATCH(int channel, int trace, int marker, int port, int reg)
        {
            svs_PerformMtrlMatchMeasurement(channel, reg, port);
        }

        public void svs_setTRLMEASLINE(int channel, int trace, int marker, int port, int reg)
        {
            // The TRL line and match handlers both pass port, trace and reg unchanged, in that
            // order after channel.
            svs_PerformTRLLineMeasurement(channel, port, trace, reg);
        }

        public void svs_setTRLMEASMATCH(int channel, int trace, int marker, int port, int reg)
        {
            svs_PerformTRLMatchMeasurement(channel, port, trace, reg);
        }

        public void svs_setMSSSMEASMATCH(int channel, int trace, int marker, int port, int reg)
        {
            // The port check is called before the measurement helper; if the check rejects the
            // port by throwing, no match measurement starts.
            svs_ValidateMSSSPortNumber(port);
            svs_PerformMSSSMatchMeasurement(channel, reg, port);
        }

        public void svs_setMSSSMEASSHORT(int channel, int trace, int marker, int port, int reg)
        {
            svs_ValidateMSSSPortNumber(port);
            // The port check runs before the short check, and both run before the calibrator is
            // touched.
            svs_ValidateMSSSShortNumber(channel, port, reg);
            // Converts port to a zero-based PortNumberEnum (port 2 becomes 1) and the short number
            // to MSSSShortNum as 58 plus reg; reg 2 yields enum value 60.
            svs_rfcalibratorptr(channel).MeasureMSSSTOffsetShort((MTEnum.PortNumberEnum)(port-1), (MTEnum.MSSSShortNum)(58 + reg));
        }

        #endregion

        #region svs_get methods

        public List<FloatComplex> svs_getRAWTRACE(int channel, int trace, int marker, int port, int reg)
        {
            // Returns whatever list the trace's InOutData property yields, with no conversion or
            // copy made here.
            List<FloatComplex> rdata = 
                    svs_traceptr(channel, trace).InOutData;
            return rdata;
        }

        public List<FloatComplex> svs_getDBPPDATA(int channel, int trace, int marker, int port, int reg)
        {
            List<FloatComplex> rdata = svs_traceptr(channel,trace).DataBeforePostProcessing;
            return rdata;
        }

        public List<FloatComplex> svs_getRAWMEM(int channel, int trace, int marker, int port, int reg)
        {
            List<FloatComplex> rdata =
              svs_traceptr(channel, trace).MemoryRawBuf;
            return rdata;
        }

        public List<FloatComplex> svs_getCALCOEFF(int channel, int trace, int marker, int port, int reg)
        {
            // trace is not a trace number here: it is cast to an ErrorTerms value that picks one
            // entry of the channel's RF calibration coefficient table.
            List<FloatComplex> rdata =
              svs_appaccessptr(channel).RFCalCoefficientsTable[(MTEnum.ErrorTerms)trace].DataValue;
            return rdata;
        }

        public List<FloatComplex> svs_getRAWSPARAM(int channel, int trace, int marker, int port, int reg)
        {
            // Both pointer getters pass all five arguments unchanged to their lower-case helpers
            // and return the helper's list.
            List<FloatComplex> rdata  = svs_getrawsparamptr(channel,trace,marker,port,reg);
           return rdata;
        }

        public List<FloatComplex> svs_getREMOTEFASTCWDATAPTR(int channel, int trace, int marker, int port, int reg)
        {
            List<FloatComplex> rdata = svs_getremotefastcwdataptr(channel, trace, marker, port, reg);
            return rdata;
        }

        public List<FloatComplex> svs_getREADDATI(int channel, int trace, int marker, int port, int reg)
        {
            // Uses only trace, which svs_getmemsparam receives as its sole argument.
            List<FloatComplex> rdata = svs_getmemsparam(trace);
            return rdata;
        }

        public List<FloatComplex> svs_getSPARAMTABLEPTR(int channel, int trace, int marker, int port, int reg)
        {
            // trace is cast to SparamTableEnum to pick an S-parameter table, and that table's
            // DataBuffer is returned.
            List<FloatComplex> rdata =
             svs_appaccessptr(channel).SparamData[(MTEnum.SparamTableEnum)trace].DataBuffer;
            return rdata;
        }

        public IFinalData svs_getFINALTRACE(int channel, int trace, int marker, int port, int reg)
        {
             // Final data comes from one method: false returns the trace data, and true, in
             // svs_getFINALMEM below, returns the memory data.
             IFinalData rdata = svs_traceptr(channel,trace).GetFinalData(false);
             return rdata;
        }

        public IFinalData svs_getFINALMEM(int channel, int trace, int marker, int port, int reg)
        {
            IFinalData rdata = svs_traceptr(channel, trace).GetFinalData(true);
            return rdata;
        }

        public List<double> svs_getFREQVECTOR(int channel, int trace, int marker, int port, int reg)
        {
            // Reads the display frequency list of the channel's linear frequency sweep; trace,
            // marker, port and reg are unused.
            List<double> rdata =
              svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.FreqListDisplay;
            return rdata;
        }

        public List<double> svs_getGCFREQVECTOR(int channel, int trace, int marker, int port, int reg)
        {
            // Returns the gain compression frequency list held on mts.gpibData, not data from any
            // channel or trace.
            return mts.gpibData.gcFreqData;
        }

        public List<double> svs_getTDTIMEVECTOR(int channel, int trace, int marker, int port, int reg)
        {
            // The time and distance vectors both come from the trace's time domain RangeSetup.
            List<double> rdata =
             svs_traceptr(channel, trace).TimeDomain.RangeSetup.TimeList;
            return rdata;
        }

        public List<double> svs_getTDDISTVECTOR(int channel, int trace, int marker, int port, int reg)
        {
			List<double> rdata =
             svs_traceptr(channel, trace).TimeDomain.RangeSetup.DistanceList;
            return rdata;
		}

        public List<float> svs_getPOWERVECTOR(int channel, int trace, int marker,int port, int reg)
        {
            List<float> rdata =
              svs_channelptr(channel).CurrentApplication.AppAccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection[(MTEnum.PortNumberEnum)(port - 1)].PowerList;
            return rdata;
        }

        public List<float> svs_getGCINPUTPWR(int channel, int trace, int marker, int port, int reg)
        {
            // The four gc getters return this class's list fields themselves, so callers hold the
            // same List objects that the class keeps.
            return gcinputpower;
        }
        public List<float> svs_getGCOUTPUTPWR(int channel, int trace, int marker, int port, int reg)
        {
            return gcoutputpower;
        }
        public List<float> svs_getGCPHASEOUT(int channel, int trace, int marker, int port, int reg)
        {
            return gcphaseout;
        }
        public List<float> svs_getGCS21(int channel, int trace, int marker, int port, int reg)
        {
            return gcs21;
        }

        #endregion

        #region Sundry private methods

        private int svs_getDualDrivePorts(int channel)
        {
            // Returns the channel's dual drive port setting as its integer value, except that the
            // All setting is rejected with an exception.
            MTEnum.DualDrivePorts dp = svs_channelptr(channel).DualDrivingPorts;
            if (dp != MTEnum.DualDrivePorts.All)
                return (int)dp;
            else
                throw new Exception("Dual Drive ports only valid on 4 port system when both sources are set to active.");
                
        }

        /// <summary>
        /// Expects "x,y" with integer parts. int.Parse accepts surrounding whitespace, so the "x,
        /// y" form produced by svs_getMousePosition is also accepted: "100, 200" moves the cursor
        /// to (100, 200). Non-numeric text throws FormatException, and a string without a comma
        /// throws IndexOutOfRangeException on pointVals[1].
        /// </summary>
        private void svs_setMousePosition(string value)
        {
            // mouse coords arrive as "x,y"
            string[] pointVals = value.Split(',');
            Cursor.Position = new Point(int.Parse(pointVals[0]), int.Parse(pointVals[1]));
        }

        private string svs_getMousePosition()
        {
            string asString;
            int iop = Cursor.Position.X;
            // Produces "X, Y" with a space after the comma, for example "640, 480", reading
            // Cursor.Position again for Y.
            asString = iop.ToString() + ", " + Cursor.Position.Y.ToString();
            return asString;
        }

        private void svs_mouseClick()
        {
            // Remote mode is turned off before the synthetic click and turned back on only after
            // both sleeps. Because nothing wraps this in try/finally, an exception between the two
            // calls leaves the instrument in local mode.
            svs_SetLocalRemote(false);
            Thread.Sleep(TM500MS);                                      // delay to allow local mode to selt
            // A left-button down followed by a left-button up at the current cursor position forms
            // one click.
            mouse_event((int)(MOUSE_EVENTS.MOUSEEVENTF_LEFTDOWN), Cursor.Position.X, Cursor.Position.Y, 0, 0);
            mouse_event((int)(MOUSE_EVENTS.MOUSEEVENTF_LEFTUP), Cursor.Position.X, Cursor.Position.Y, 0, 0);
            Thread.Sleep(TM500MS);                                      // delay to allow click to finish processing
            svs_SetLocalRemote(true);
        }

        // OSK state functions

        private void svs_setOSKState(bool value)
        {
           
               // true starts a new "osk" process on every call without checking for one already
               // running. false kills every process named "osk", and does nothing when none
               // exists.
               if (value)
                {
                    Process.Start("osk");

                }
                else
                {
                    Process[] localAll = Process.GetProcessesByName("osk");

                         foreach (Process p in localAll)
                         {
                             p.Kill();
                     }

                }              
               
        }

        private bool svs_getOSKState()
        {
            bool boOSKIsOpen = false;
                
            // Reports the keyboard as open when at least one process named "osk" exists,
            // regardless of who started it.
            Process[] localAll = Process.GetProcessesByName("osk");

            if (localAll.Length > 0)
                {
                 boOSKIsOpen = true;
                
                }

                return boOSKIsOpen;                   
                
        }

        private void svs_setSegSweepAveraging(int channel, bool val)
        {
            IAveraging yAve = svs_channelptr(channel).CurrentApplication.Averaging;
            // Turning on forces both AveragingIsOn and the ByPower type, writing each property
            // only when it differs. Turning off clears only AveragingIsOn and leaves Type as it
            // was.
            if (val)
            {
                if (!yAve.AveragingIsOn) yAve.AveragingIsOn = true;
                if (yAve.Type != MTEnum.AveragingTypeEnum.ByPower) yAve.Type = MTEnum.AveragingTypeEnum.ByPower;
            }
            else
            {
                if (yAve.AveragingIsOn) yAve.AveragingIsOn = false;
            }
        }

        private bool svs_getSegSweepAveraging(int channel)
        {
            bool val = false;
            IAveraging yAve = svs_channelptr(channel).CurrentApplication.Averaging;
            // Returns true only when averaging is on and its type is ByPower; averaging on with
            // any other type reads as false.
            if (yAve.AveragingIsOn && yAve.Type == MTEnum.AveragingTypeEnum.ByPower) val = true;
            return val;
        }

        /* Added reference plane command */
        private void svs_setRPDIST(int channel, int port, double value)
        {
            // Each port reference plane setter first calls BlockifIMDView, then casts the port's
            // entry to IReferencePlaneSetup and indexes it by zero-based port, so port 1 selects
            // entry 0.
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).Distance = value;
         
        }

        private void svs_setRPTIME(int channel, int port, double value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).Time = value;
        }

        private void svs_setRPPhaseOffset(int channel, int port, float value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).PhaseOffset = value;
        }

        private void svs_setRPFDEPLOSS(int channel, int port, double value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).FreqDependentRefLoss = value;
        }

        private void svs_setRPFDEPFREQ(int channel, int port, double value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).FreqDependentRefFrequency = value;
        }

        private void svs_setRPFDEPEXP(int channel, int port, float value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).ExponentVal = value;
        }

        private void svs_setRPFDEPMSUP(int channel, int port, bool value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).SuppressMismatch = value;
        }

        /// <summary>
        /// AutoFunc and AutoFuncLossAndLength run on the selected port entry after the same IMDView
        /// check; they take no value from the command.
        /// </summary>
        private void svs_setRPAutoCalc(int channel, int port)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).AutoFunc();

        }

        private void svs_setRPAutoLengthAndLoss(int channel, int port)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).AutoFuncLossAndLength();

        }

        /// <summary>
        /// A channel whose IMDViewSetup is null counts as IMDView off, so only a non-null setup
        /// with IsOn true makes this throw.
        /// </summary>
        private void BlockifIMDView(int channel)
        { 
                IChannel chPtr = svs_channelptr(channel);
                if ((chPtr.CurrentApplication.IMDViewSetup != null) && (chPtr.CurrentApplication.IMDViewSetup.IsOn))
                      {
                                throw new Exception("The command is not applicable for IMDView™");
                         }            
                
         }

        

        /* Added channel measurement reference plane commands */
        private void svs_setTRRPAutoCalc(int channel, int trace)
        {
            // The trace reference plane setters have the same shape as the port ones, but they
            // index ReferenceTraceCollection by svs_getTraceEnum(channel, trace) instead of by
            // port.
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).AutoFunc();

        }

        private void svs_setTRRPAutoLengthAndLoss(int channel, int trace)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).AutoFuncLossAndLength();
        }

        private void svs_setTRRPDIST(int channel, int trace, double value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).Distance = value;
        }

        private void svs_setTRRPTIME(int channel, int trace, double value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).Time = value;
        }

        private void svs_setTRRPPHASEOFF (int channel, int trace, float value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).PhaseOffset = value;
        }

        private void svs_setTRRPFDEPLOSS(int channel, int trace, double value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).FreqDependentRefLoss = value;
        }

        private void svs_setTRRPFDEPFREQ(int channel, int trace, double value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).FreqDependentRefFrequency = value;
        }

        private void svs_setTRRPFDEPEXP(int channel, int trace, float value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).ExponentVal = value;
        }

        private void svs_setTRRPFDEPMSUP(int channel, int trace, bool value)
        {
            BlockifIMDView(channel);
            ((IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).SuppressMismatch = value;
        }

        //////////////////////////////////////////////////////////////////////////////////////////
        //Set RBW
        private void svs_setSPARBW(int channel, double value)
        {
            // Turns automatic RBW off before writing the value, which is stored through IFBWVal.
            // The getter below reads RBWSetup.RBWValue instead, so a read-back reports what
            // RBWSetup holds.
            svs_channelptr(channel).CurrentApplication.SpectrumAnalysisSetup.RBWSetup.IsAutoRBW = false;
            svs_channelptr(channel).CurrentApplication.IFBWVal = value;                   
        }

        private double svs_getSPARBW(int channel)
        {
            double val = svs_channelptr(channel).CurrentApplication.SpectrumAnalysisSetup.RBWSetup.RBWValue;
            return val;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////



        #region IMDView Extensions

        /// <summary>
        /// Extension to add Multiple Source Control band based on the band type.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        private void svs_AddMSBandX(int channel, int trace)
        {
            // Uses the same IMDView test as BlockifIMDView but throws its own band message. trace
            // is passed as a one-based band type, so trace 2 reaches AddBand as 1.
            IChannel chPtr = svs_channelptr(channel);
            if ((chPtr.CurrentApplication.IMDViewSetup != null) && (chPtr.CurrentApplication.IMDViewSetup.IsOn))
            {
                throw new Exception("Adding Multiple Source Control Band failed!. Presently only one band is allowed in IMDView™");
            }
            
            svs_channelptr(channel).CurrentApplication.MultipleSource.AddBand(trace-1);
        }

        /// <summary>
        /// Extension to add Multiple Source Control band.
        /// </summary>
        /// <param name="channel"></param>
        private void svs_AddMSBand(int channel)
        {
            // Same IMDView check as svs_AddMSBandX, then adds a band through the AddBand overload
            // that takes no arguments.
            IChannel chPtr = svs_channelptr(channel);
            if ((chPtr.CurrentApplication.IMDViewSetup != null) && (chPtr.CurrentApplication.IMDViewSetup.IsOn))
            {
                throw new Exception("Adding Multiple Source Control Band failed!. Presently only one band is allowed in IMDView™");
            }
            chPtr.CurrentApplication.MultipleSource.AddBand();
        }

        /// <summary>
        /// Extension to Turn On/Off IMDView for this channel
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="value"></param>
        private void svs_SetIMDView(int channel, bool value)
        {
            IChannel chPtr = svs_channelptr(channel);
            // The checks run in order, external ports test set first and then NF_Type1 or
            // NF_Type2, and they apply to false as well as true, so even turning IMDView off
            // throws in those cases. The setup is then indexed by zero-based channel, so channel 1
            // is ChannelEnum entry 0.
            if (mts.Configuration.IsExternalPortsTestSetOn)
            {
                throw new Exception("IMDView is presently not available for 4 Port Configuration");
            }
            if ((chPtr.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.NF_Type1) || (chPtr.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.NF_Type2))
            {
                throw new Exception("IMDView is not available in the current application");
            }
            mts.IMDViewController.IMDViewSetups[(MTEnum.ChannelEnum) (channel-1)].IsOn = value;
        }

       /// <summary>
       /// Extension to set Group Delay Priority During Post Processing
       /// </summary>
       /// <param name="channel"></param>
       /// <param name="value"></param>
        private void svs_SetRPGrpDelayOrder(int channel, int value)
        {
            IChannel chPtr = svs_channelptr(channel);
            // The IMDView check comes after the channel lookup but before the write, so nothing
            // changes while IMDView is on. value is cast to the enum without any range check here.
            BlockifIMDView(channel);
            chPtr.CurrentApplication.GroupDelayPriority = (MTEnum.GroupDelayOrderTypeEnum) value;
        }

        /// <summary>
        /// Extension to set Order of Function Applications During Post Processing
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="value"></param>
        private void svs_SetRPPostProcOrder(int channel, int value)
        {
          // Same check-then-write order as svs_SetRPGrpDelayOrder, applied to
          // PostProcessingPriority.
          IChannel chPtr = svs_channelptr(channel);
          BlockifIMDView(channel);
          chPtr.CurrentApplication.PostProcessingPriority = (MTEnum.PostProcessingTypeEnum)value;
        }

        #endregion
        #region Additional Functions
        /// <summary>
        /// Sets Measurement Width for the Advance Fast CW Receiver
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <param name="value"></param>
        private void svs_setMeasurementWidth(int channel, int trace, int marker, int port, int reg, double value)
        {
            // BlockAFCW4PortCmdsOn2Port is called with false before the measurement width is
            // written. GetAFCWReceiverType maps trace to the key of the Measurements entry to
            // change.
            BlockAFCW4PortCmdsOn2Port(trace, false);
            svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.Measurements[GetAFCWReceiverType(trace)].MeasurementWidth = value;
        }

        /// <summary>
        /// Returns the Measurement Width of the Advance Fast CW receiver
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="trace"></param>
        /// <returns></returns>
        private double svs_getMeasurementWidth(int channel, int trace, int marker, int port, int reg)
        {
            // Runs the same block check as the setter before reading, so a rejected receiver fails
            // on reads as well as writes.
            BlockAFCW4PortCmdsOn2Port(trace, false);
            return svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.Measurements[GetAFCWReceiverType(trace)].MeasurementWidth;
        }
                
        /// <summary>
        /// Sets the Active AFCW Receiver
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="value"></param>
        private void svs_SetAFCWReceiver(int channel, int value)
        {
            // The receiver value is checked with true as the second argument, then cast directly
            // to PulseReceiverType.
            BlockAFCW4PortCmdsOn2Port(value,true);
            svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.ActiveRcvrSelection = (MTEnum.PulseReceiverType)value;
        }

        /// <summary>
        /// Returns the integer value for the AFCW Receiver Type
        /// </summary>
        /// <param name="recType"></param>
        /// <returns></returns>
        private int GetIntforAFCWReceiverType(MTEnum.PulseReceiverType recType)
        {
            // Maps the receivers to 1 through 8 in the order A, B, One, Two, Three, Four,
            // Reference, Five, so Reference is 7 and Five is 8. Any other value throws
            // ArgumentException.
            switch (recType)
            {
                case MTEnum.PulseReceiverType.A:
                    return 1;
                     
                case MTEnum.PulseReceiverType.B:
                    return 2;
                     
                case MTEnum.PulseReceiverType.One:
                    return 3;
                   
                case MTEnum.PulseReceiverType.Two:
                     return 4;
                     
                case MTEnum.PulseReceiverType.Three:
                     return 5;
                     
                case MTEnum.PulseReceiverType.Four:
                     return 6;
                     
                case MTEnum.PulseReceiverType.Reference:
                     return 7;
                   
                 case MTEnum.PulseReceiverType.Five:
                     return 8;
                   
                default:
                     throw new ArgumentException("Invalid AFCW Receiver Type in method GetIntforAFCWReceiverType");
                     
            }
        }
        #endregion

        #endregion
    }
}
