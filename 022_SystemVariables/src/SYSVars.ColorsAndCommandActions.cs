/*
 * Maps system-variable accesses onto the instrument's middle-tier objects. A block of get/set
 * pairs reads and writes five display colours held on the shared mts.ColorConfig. The remaining
 * setters carry no value and act as commands that trigger one action on a channel, trace, marker,
 * calibrator, sweep, limit controller or log. Every method starts with the same channel, trace,
 * marker, port and reg parameters, and each uses only those it needs. Most commands resolve their
 * target through a lookup helper such as svs_channelptr, svs_traceptr, svs_markerptr or
 * svs_rfcalibratorptr, and several reuse trace, port or reg as a 1-based index that is shifted to
 * 0-based. The network-extraction commands take file names, lengths and ports from fields of this
 * class, so those fields must be set before the command runs.
 */
using System.Windows.Forms;
using AC_SerialIO;
using BrireZo;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace SystemVariables
{
	public partial class SYSVars
	{
		#region System Variables functions




		/// <summary>
		/// Writes the colour straight into the shared mts.ColorConfig, so the matching getter and
		/// any other reader of GraticuleSubInvert see it afterwards. None of the five index
		/// parameters select a copy, so every channel and trace shares this one value.
		/// </summary>
		public void svs_setGRATICULESUBINVERT(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
		{
			mts.ColorConfig.GraticuleSubInvert = value;
		}

		/// <summary>
		/// Returns the current GraticuleSubInvert from mts.ColorConfig. The arguments do not affect
		/// the result.
		/// </summary>
		public System.Drawing.Color svs_getGRATICULESUBINVERT(int channel, int trace, int marker, int port, int reg)
		{
			System.Drawing.Color value;

			value = mts.ColorConfig.GraticuleSubInvert;

			return value;

		}

		/// <summary>
		/// Main-grid colour for the normal display mode. It is held in its own ColorConfig
		/// property, apart from the Invert variant below.
		/// </summary>
		public void svs_setGRATICULEMAINNORMAL(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
		{
			mts.ColorConfig.GraticuleMainNormal = value;
		}

		public System.Drawing.Color svs_getGRATICULEMAINNORMAL(int channel, int trace, int marker, int port, int reg)
		{
			System.Drawing.Color value;

			value = mts.ColorConfig.GraticuleMainNormal;

			return value;
		}

		public void svs_setGRATICULEMAININVERT(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
		{
			mts.ColorConfig.GraticuleMainInvert = value;
		}

		public System.Drawing.Color svs_getGRATICULEMAININVERT(int channel, int trace, int marker, int port, int reg)
		{
			System.Drawing.Color value;

			value = mts.ColorConfig.GraticuleMainInvert;

			return value;
		}

		/// <summary>
		/// Background colours follow the same pattern as the graticule pairs above: one ColorConfig
		/// property per display mode, with the index arguments ignored.
		/// </summary>
		public void svs_setBACKGROUNDNORMAL(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
		{
			mts.ColorConfig.BackgroundNormal = value;
		}

		public System.Drawing.Color svs_getBACKGROUNDNORMAL(int channel, int trace, int marker, int port, int reg)
		{
			System.Drawing.Color value;

			value = mts.ColorConfig.BackgroundNormal;

			return value;
		}

		public void svs_setBACKGROUNDINVERT(int channel, int trace, int marker, int port, int reg, System.Drawing.Color value)
		{
			mts.ColorConfig.BackgroundInvert = value;
		}

		public System.Drawing.Color svs_getBACKGROUNDINVERT(int channel, int trace, int marker, int port, int reg)
		{
			System.Drawing.Color value;

			value = mts.ColorConfig.BackgroundInvert;

			return value;
		}

		/// <summary>
		/// A value-less command: calling it is the action. It resolves the channel's object through
		/// GetIPL and asks it to rebuild its pulse power calibration buffers. Only channel is used.
		/// </summary>
		public void svs_setPULSELVLREFRESH(int channel, int trace, int marker, int port, int reg)
		{
			GetIPL(channel).RefreshPulsePowerCalBuffers();
		}

		public void svs_setMSCDEFINE(int channel, int trace, int marker, int port, int reg)
		{
			svs_setmsdefine(channel);
		}

		public void svs_setSETBAND(int channel, int trace, int marker, int port, int reg)
		{
			svs_setupband(channel, trace);
		}

		/// <summary>
		/// Clears every band on the object returned by svs_mscptr for this channel. SAVEBAND below
		/// calls DoneEditing on the object from the same lookup.
		/// </summary>
		public void svs_setCLEARBANDS(int channel, int trace, int marker, int port, int reg)
		{
			svs_mscptr(channel).ClearAllBands();
		}

		public void svs_setSAVEBAND(int channel, int trace, int marker, int port, int reg)
		{

			svs_mscptr(channel).DoneEditing();
		}
		public void svs_setSTORETRM(int channel, int trace, int marker, int port, int reg)
		{
			// Copies the selected trace's current data into its memory through the trace object
			// from svs_traceptr(channel, trace).
			svs_traceptr( channel,  trace).StoreTraceToMemory();
		}

		public void svs_setRSTAVGCOUNT(int channel, int trace, int marker, int port, int reg)
		{
			// Resets the averaging count of the channel's current application without changing any
			// other averaging setting.
			svs_channelptr(channel).CurrentApplication.Averaging.ResetAvgCount();
		}


		public void svs_setHLDHOLD(int channel, int trace, int marker, int port, int reg)
		{

			// HLDHOLD, HLDCONT and HLDRSTRT all act on one channel. Hold goes through the
			// channel's Hold object, continue through the svs_holdcont helper, and restart through
			// RestartSweep on the channel itself.
			svs_channelptr(channel).Hold.HoldChannel();
		}

		public void svs_setHLDCONT(int channel, int trace, int marker, int port, int reg)
		{

			svs_holdcont(channel);
		}
		public void svs_setHLDRSTRT(int channel, int trace, int marker, int port, int reg)
		{

			svs_channelptr(channel).RestartSweep();
		}

		public void svs_setPRESET(int channel, int trace, int marker, int port, int reg)
		{
			// Presets the whole system through mts. The channel argument has no effect.
			mts.Preset();
		}

		public void svs_setCLEARLOG(int channel, int trace, int marker, int port, int reg)
		{
			// CLEARLOG and CLEARCAJALOG call the same method name on two different singletons,
			// ManagedServiceLog and ManagedEventLog, so each clears only its own log.
			ManagedServiceLog.Instance.CajaClearLog();
		}

		public void svs_setCLEARCAJALOG(int channel, int trace, int marker, int port, int reg)
		{
			ManagedEventLog.Instance.CajaClearLog();
		}

		public void svs_setREMOTEFASTCWDATAHASBEENREAD(int channel, int trace, int marker, int port, int reg)
		{
			// Forwards only reg to the helper. Channel, trace, marker and port are ignored.
			svs_setremotefastcwdatahasbeenread(reg);
		}

		public void svs_setAUTOSCALE(int channel, int trace, int marker, int port, int reg)
		{

			svs_traceptr(channel, trace).Autoscale();
		}

		public void svs_setDIGIFCALTRIGGER(int channel, int trace, int marker, int port, int reg)
		{

			// The two IF-cal triggers share svs_triggerif_cal. The sysvarlbs constant passed in
			// tells the helper which variable fired.
			svs_triggerif_cal(sysvarlbs.DIGIFCALTRIGGER);
		}

		public void svs_setIFCALTRIGGER(int channel, int trace, int marker, int port, int reg)
		{
			svs_triggerif_cal(sysvarlbs.IFCALTRIGGER);
		}

		public void svs_setSIMULATECAL(int channel, int trace, int marker, int port, int reg)
		{

			// Reuses trace as the calibration type: trace 2 is cast to the CalType with underlying
			// value 2.
			svs_rfcalibratorptr( channel).SimulateCalibration((MTEnum.CalType)trace);

		}

		public void svs_setPSIMULATECAL(int channel, int trace, int marker, int port, int reg)
		{

			// Passes port unchanged as the CalPort. The P1 variant below subtracts one first, so
			// port 2 gives CalPort 2 here but CalPort 1 there.
			svs_rfcalibratorptr(channel).SimulateCalibration((MTEnum.CalType)trace, (MTEnum.CalPort)port);

		}

		public void svs_setP1SIMULATECAL(int channel, int trace, int marker, int port, int reg)
		{

			svs_rfcalibratorptr(channel).SimulateCalibration((MTEnum.CalType)trace, (MTEnum.CalPort)(port - 1));

		}

		public void svs_setALLMARKON(int channel, int trace, int marker, int port, int reg)
		{
			// ALLMARKON and ALLMARKOFF call SetAllMarkerOnOrOff with true and false on the same
			// trace's marker collection.
			svs_traceptr(channel, trace).MarkerCollection.SetAllMarkerOnOrOff(true);

		}

		public void svs_setALLMARKOFF(int channel, int trace, int marker, int port, int reg)
		{
			svs_traceptr(channel, trace).MarkerCollection.SetAllMarkerOnOrOff(false);

		}

		public void svs_setFAILSIGNON(int channel, int trace, int marker, int port, int reg)
		{
			// Fail-sign visibility lives on mts.SystemLimitController, not on any channel, so
			// channel and trace are ignored.
			mts.SystemLimitController.ShowFailSign();
		}

		public void svs_setFAILSIGNOFF(int channel, int trace, int marker, int port, int reg)
		{

			mts.SystemLimitController.HideFailSign();
		}

		public void svs_setABORTHWCAL(int channel, int trace, int marker, int port, int reg)
		{
			// ABORTHWCAL, SVSABORTCAL and CALDONE each forward only the channel to their own
			// helper.
			svs_aborthwcal(channel);
		}

		public void svs_setSVSABORTCAL(int channel, int trace, int marker, int port, int reg)
		{
			svs_doabort(channel);
		}

		public void svs_setCALDONE(int channel, int trace, int marker, int port, int reg)
		{
			svs_calcomplete(channel);
		}

		public void svs_setMEASTRANS(int channel, int trace, int marker, int port, int reg)
		{
			// The transmission-type measurements (MEASTRANS, MEASTHRUUPDATE, MEASISOL) cast port
			// directly to TransmissionPort with no offset.
			svs_rfcalibratorptr(channel).MeasureTransmission(((MTEnum.TransmissionPort)port));
		}

		public void svs_setMEASTHRUUPDATE(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureThruUpdate((MTEnum.TransmissionPort)port);
		}

		public void svs_setMEASISOL(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureIsolation((MTEnum.TransmissionPort)port);
		}

		public void svs_setMEASOFFSHORT1(int channel, int trace, int marker, int port, int reg)
		{
			// The reflection-standard measurements from here through MEASSLIDINGLOAD6 treat port
			// as 1-based: port 1 becomes PortNumberEnum value 0.
			svs_rfcalibratorptr(channel).MeasureOffsetShort1((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASOFFSHORT2(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureOffsetShort2((MTEnum.PortNumberEnum)(port-1));
		}

		public void svs_setMEASOFFSHORT3(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureOffsetShort3((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASLOAD(int channel, int trace, int marker, int port, int reg)
		{
			// Same 1-based to 0-based port shift as the offset shorts. Only the calibrator method
			// called differs.
			svs_rfcalibratorptr(channel).MeasureLoad((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASOPEN(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureOpen((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASSHORT(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureShort((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASSLIDINGLOAD1(int channel, int trace, int marker, int port, int reg)
		{
			// The six sliding-load positions are separate calibrator methods. The number in the
			// command name chooses the method, while port still chooses the port.
			svs_rfcalibratorptr(channel).MeasureSlidingLoad1((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASSLIDINGLOAD2(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureSlidingLoad2((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASSLIDINGLOAD3(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureSlidingLoad3((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASSLIDINGLOAD4(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureSlidingLoad4((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASSLIDINGLOAD5(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureSlidingLoad5((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASSLIDINGLOAD6(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).MeasureSlidingLoad6((MTEnum.PortNumberEnum)(port - 1));
		}

		public void svs_setMEASDEVICE1LINE(int channel, int trace, int marker, int port, int reg)
		{
            // The number in the command name does not reach the call. All five LINE variants pass
            // identical arguments, and the line standard comes from reg shifted to 0-based (reg 1
            // becomes 0). The helper takes port before trace.
            svs_PerformDeviceLineMeasurement(channel, port, trace, reg - 1);
		}

		public void svs_setMEASDEVICE2LINE(int channel, int trace, int marker, int port, int reg)
		{
            svs_PerformDeviceLineMeasurement(channel, port, trace, reg - 1);
		}

		public void svs_setMEASDEVICE3LINE(int channel, int trace, int marker, int port, int reg)
		{
            svs_PerformDeviceLineMeasurement(channel, port, trace, reg - 1);
		}

		public void svs_setMEASDEVICE4LINE(int channel, int trace, int marker, int port, int reg)
		{
            svs_PerformDeviceLineMeasurement(channel, port, trace, reg - 1);
		}

		public void svs_setMEASDEVICELINE(int channel, int trace, int marker, int port, int reg)
		{
			svs_PerformDeviceLineMeasurement( channel,  port,  trace, reg-1);
		}

		public void svs_setMEASDEVICE1MATCH(int channel, int trace, int marker, int port, int reg)
		{
			// Match counterpart of the LINE commands. All five MATCH variants pass identical
			// arguments, with reg 1 selecting index 0.
			svs_PerformDeviceMatchMeasurement(channel, port, trace, reg-1);
		}

		public void svs_setMEASDEVICE2MATCH(int channel, int trace, int marker, int port, int reg)
		{
			svs_PerformDeviceMatchMeasurement(channel, port, trace, reg-1);
		}

		public void svs_setMEASDEVICE3MATCH(int channel, int trace, int marker, int port, int reg)
		{
			svs_PerformDeviceMatchMeasurement(channel, port, trace, reg-1);
		}

		public void svs_setMEASDEVICE4MATCH(int channel, int trace, int marker, int port, int reg)
		{
			svs_PerformDeviceMatchMeasurement(channel, port, trace, reg-1);
		}

		public void svs_setMEASDEVICEMATCH(int channel, int trace, int marker, int port, int reg)
		{
		svs_PerformDeviceMatchMeasurement(channel, port, trace, reg-1);
		}






		/// <summary>
		/// The frequency-based sweep object is cast to ISegmentedSweep to reach segment editing.
		/// AddSegment takes no position.
		/// </summary>
		public void svs_setADDFSEG(int channel, int trace, int marker, int port, int reg)
		{

			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_freqbasedptr(channel)).AddSegment();
		}

		/// <summary>
		/// Reuses trace as a 1-based segment position. Trace 3 becomes index 2 after subtracting
		/// one and casting to uint.
		/// </summary>
		public void svs_setADDFSEGNN(int channel, int trace, int marker, int port, int reg)
		{

			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_freqbasedptr(channel)).AddSegmentAt((uint)(trace - 1));
		
		}

		/// <summary>
		/// Deletes the segment at trace - 1 using the same 1-based convention as ADDFSEGNN.
		/// </summary>
		public void svs_setDELFSEGNN(int channel, int trace, int marker, int port, int reg)
		{

			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_freqbasedptr(channel)).DeleteSegmentAt((uint)(trace - 1));
			

		}

		/// <summary>
		/// The index-based sweep counterparts below mirror the frequency-based ones. They differ
		/// only in using svs_indexbasedptr to find the sweep.
		/// </summary>
		public void svs_setADDISEG(int channel, int trace, int marker, int port, int reg)
		{

			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_indexbasedptr(channel)).AddSegment();
		}

		public void svs_setADDISEGNN(int channel, int trace, int marker, int port, int reg)
		{

			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_indexbasedptr(channel)).AddSegmentAt((uint)(trace - 1));
			
		}

		public void svs_setDELISEGNN(int channel, int trace, int marker, int port, int reg)
		{

			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_indexbasedptr(channel)).DeleteSegmentAt((uint)(trace - 1));

		}

		/// <summary>
		/// Removes every segment of the channel's frequency-based segmented sweep. DELISEGS does
		/// the same for the index-based one.
		/// </summary>
		public void svs_setDELFSEGS(int channel, int trace, int marker, int port, int reg)
		{
			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_freqbasedptr(channel)).ClearAllSegments();
		}

		public void svs_setDELISEGS(int channel, int trace, int marker, int port, int reg)
		{

			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_indexbasedptr(channel)).ClearAllSegments();

		}


		public void svs_setSETUPACAR(int channel, int trace, int marker, int port, int reg)
		{
			// Adapter-removal setup and clearing go through the ACParams of the channel's RF
			// calibrator.
			svs_rfcalibratorptr(channel).ACParams.SetupAdapterRemoval();
		}

		public void svs_setCLEARACAR(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).ACParams.ClearAdapterRemoval();

		}

		public void svs_setBEGINCAL(int channel, int trace, int marker, int port, int reg)
		{

			// Hands the channel to svs_setupcalsteps. The TAKECALDATA commands below then pass
			// their own step constant to svs_takecaldata.
			svs_setupcalsteps( channel);
		}

		public void svs_setTAKECALDATA1(int channel, int trace, int marker, int port, int reg)
		{

			// The three TAKECALDATA commands differ only in the constant passed: 1, 2, or 3 for
			// the unnumbered one.
			svs_takecaldata(channel, 1);

		}

		public void svs_setTAKECALDATA2(int channel, int trace, int marker, int port, int reg)
		{

			svs_takecaldata(channel, 2);

		}

		public void svs_setTAKECALDATA(int channel, int trace, int marker, int port, int reg)
		{

			svs_takecaldata(channel, 3);

		}

		public void svs_setTDGATECALC(int channel, int trace, int marker, int port, int reg)
		{
			// Runs the time-domain gate's local impedance calculation for this trace, always
			// passing false.
			svs_traceptr(channel, trace).TimeDomain.GateSetup.CalculateLocalImpedance(false);

		}

		public void svs_setCLRLIMITS(int channel, int trace, int marker, int port, int reg)
		{
			// Indexes the per-channel limit controllers with channel - 1, so channel 1 selects
			// element 0.
			mts.SystemLimitController.ChannelLimitControllers[channel-1].ClearAllLimitsInChannel();
		}

		/// <summary>
		/// Casts mts.MarkerController to IMarkerTable and indexes it by ChannelEnum built from
		/// channel - 1, so channel 2 selects ChannelEnum value 1.
		/// </summary>
		public void svs_setCLRMARKERS(int channel, int trace, int marker, int port, int reg)
		{
			((AC_MiddleTierPublic.IMarkerTable)mts.MarkerController)[(MTEnum.ChannelEnum)(channel - 1)].TurnOffAllMarkersInChannel();
		}

		public void svs_setLIMITCLEAR(int channel, int trace, int marker, int port, int reg)
		{
			// Clears limits through the trace's own LimitController. This is narrower than
			// CLRLIMITS, which clears every limit in the channel.
			svs_traceptr(channel, trace).LimitController.ClearAll();
		}

		public void svs_setALLYDIVISIONS(int channel, int trace, int marker, int port, int reg)
		{
			// Applies the active channel's division setting to all channels. The channel argument
			// is ignored.
			mts.ChannelCollection.SetActiveChannelDivToAllChan();
		}


		public void svs_setCHANAUTOSCALE(int channel, int trace, int marker, int port, int reg)
		{
			svs_autoscale_channel(channel);
		}


		public void svs_setWRITEDATI(int channel, int trace, int marker, int port, int reg)
		{

			// Ignores channel and forwards trace, marker and reg. Here marker and reg act as
			// helper arguments rather than a marker selection.
			svs_writesparamtodefmem(trace, marker, reg);

		}
		public void svs_setDEFMXTOTRACE(int channel, int trace, int marker, int port, int reg)
		{

			svs_writedefmxtotracemem(trace, reg);
		}

		public void svs_setWAITENDSWEEP(int channel, int trace, int marker, int port, int reg)
		{
			// Passes the marker argument as the helper's second parameter next to the channel.
			svs_WaitForEndOfSweep(channel, marker);
		}

		public void svs_setWAITFORFULLINTERNALBUFFER(int channel, int trace, int marker, int port, int reg)
		{
			svs_WaitForFullInternalBuffer();

		}


		public void svs_setRESETCOLOR(int channel, int trace, int marker, int port, int reg)
		{
			// Restores every ColorConfig colour to its default, including the five set through the
			// pairs at the top.
			mts.ColorConfig.ResetColorToDefault();
		}

		/// <summary>
		/// Sets the frequency-based segmented sweep's range to its maximum. ISEGTOMAX does the same
		/// for the index-based sweep.
		/// </summary>
		public void svs_setFSEGTOMAX(int channel, int trace, int marker, int port, int reg)
		{
			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_freqbasedptr(channel)).SetRangeToMax();
		}

		public void svs_setISEGTOMAX(int channel, int trace, int marker, int port, int reg)
		{
			((AC_MiddleTierPublic.Sweep.ISegmentedSweep)svs_indexbasedptr(channel)).SetRangeToMax();
		}

		public void svs_setCLEARERRQUEUE(int channel, int trace, int marker, int port, int reg)
		{

			// Empties the error queue held in svserq. No argument is used.
			svserq.clear_queue();

		}
		public void svs_setSTOREDMM(int channel, int trace, int marker, int port, int reg)
		{
			// Stores the trace's data-memory math result to memory, alongside STORETRM above.
			svs_traceptr(channel, trace).StoreDataMemMathToMemory();
		}

		public void svs_setREMOVEADAPT(int channel, int trace, int marker, int port, int reg)
		{
			svs_removeadapter(channel);
		}
		public void svs_setCALMERGE(int channel, int trace, int marker, int port, int reg)
		{

			// Merges the calibrations named by the svs_file1 and svs_file2 fields, so both must be
			// assigned before this command.
			svs_rfcalibratorptr(channel).PerformCalMerge(svs_file1, svs_file2);
		}

		public void svs_setNETEXTRACT(int channel, int trace, int marker, int port, int reg)
		{
			// Reads the inner and outer file fields and two S2P output names from class fields.
			// None come from the call's arguments.
			svs_rfcalibratorptr(channel).NtwkExtraction.PerformNtwkExtraction(svs_innerFile, svs_outerFile, svs_S2PFile1, svs_S2PFile2);

		}

		public void svs_setNETEXTRACTA(int channel, int trace, int marker, int port, int reg)
		{

			// Type A extraction casts the stored CalA and CalB port fields to PortNumberEnum
			// without the minus-one shift used by the measurement commands.
			svs_rfcalibratorptr(channel).NtwkExtraction.PerformTypeAExtraction(svs_innerFile,
                                                                          svs_outerFile,
                                                                          (MTEnum.PortNumberEnum)svs_CalA_Port,
                                                                          (MTEnum.PortNumberEnum)svs_CalB_Port,
                                                                          ext_length1,
                                                                          svs_S2PFile1);

		}

		public void svs_setNETEXTRACTB(int channel, int trace, int marker, int port, int reg)
		{
			// Type B uses only the CalB port field together with the first length and first S2P
			// file.
			svs_rfcalibratorptr(channel).NtwkExtraction.PerformTypeBExtraction(svs_innerFile, svs_outerFile, (MTEnum.PortNumberEnum)svs_CalB_Port, ext_length1, svs_S2PFile1);

		}

		public void svs_setUFEXSEQ(int channel, int trace, int marker, int port, int reg)
		{

			// Sequential, phase-localized and GenB extractions go through sys_ helpers that take
			// the channel and, where needed, an extraction type.
			sys_PerformSequentialExtraction(channel);
			
		}

		public void svs_setPLOCD(int channel, int trace, int marker, int port, int reg)
		{

			
					  // The three PLOC commands differ only in the extraction type: D, F or G,
					  // each Option1.
					  sys_PerformPhaseLocalized(channel, MTEnum.PhaseLocalizedNtwkExtractionType.PlocDOption1);
			
		}

		public void svs_setPLOCF(int channel, int trace, int marker, int port, int reg)
		{

					             sys_PerformPhaseLocalized(channel, MTEnum.PhaseLocalizedNtwkExtractionType.PlocFOption1);
		}

		public void svs_setPLOCG(int channel, int trace, int marker, int port, int reg)
		{

			           sys_PerformPhaseLocalized(channel, MTEnum.PhaseLocalizedNtwkExtractionType.PlocGOption1);
		}

		public void svs_setMEASREFLPLOCD(int channel, int trace, int marker, int port, int reg)
		{

					  // Reuses trace as a 1-based reflect-standard index, so trace 1 becomes 0
					  // before collection starts.
					  svs_BeginCollectPhaseLocalizedData(channel, (trace-1), MTEnum.PhaseLocalizedNtwkExtractionType.PlocDOption1);
		}

		public void svs_setMEASREFLPLOCF(int channel, int trace, int marker, int port, int reg)
		{

					             svs_BeginCollectPhaseLocalizedData(channel, (trace-1), MTEnum.PhaseLocalizedNtwkExtractionType.PlocFOption1);
		}

		public void svs_setMEASREFLPLOCG(int channel, int trace, int marker, int port, int reg)
		{

			             svs_BeginCollectPhaseLocalizedData(channel, (trace - 1), MTEnum.PhaseLocalizedNtwkExtractionType.PlocGOption1);
			
		}

		public void svs_setMEASTHRUPLOCD(int channel, int trace, int marker, int port, int reg)
		{
					// The thru collection always uses the MedLineAndMatch standard. The trace
					// argument is not used here.
					svs_CollectPhaseLocalizedData(channel, MTEnum.PhaseLocalizedNtwkExtractionType.PlocDOption1, MTEnum.PhaseLocalizedStandard.MedLineAndMatch);

		}

		public void svs_setMEASTHRUPLOCF(int channel, int trace, int marker, int port, int reg)
		{
			svs_CollectPhaseLocalizedData(channel, MTEnum.PhaseLocalizedNtwkExtractionType.PlocFOption1, MTEnum.PhaseLocalizedStandard.MedLineAndMatch);
		}

		public void svs_setMEASTHRUPLOCG(int channel, int trace, int marker, int port, int reg)
		{
			svs_CollectPhaseLocalizedData(channel, MTEnum.PhaseLocalizedNtwkExtractionType.PlocGOption1, MTEnum.PhaseLocalizedStandard.MedLineAndMatch);
		}

		public void svs_setPLOCGCTALK(int channel, int trace, int marker, int port, int reg)
		{
            // Casts the SG18 field to the extraction-type enum instead of naming a fixed option.
            sys_PerformPhaseLocalized(channel, (MTEnum.PhaseLocalizedNtwkExtractionType)SG18);
		}

		public void svs_setNETEXTRACTGENB(int channel, int trace, int marker, int port, int reg)
		{
			sys_PerformGenBNetworkExtraction(channel);

		}

		public void svs_setMEASGENBSTD(int channel, int trace, int marker, int port, int reg)
		{
			// Passes trace through unchanged to svs_CollectGenBData, with no offset.
			svs_CollectGenBData(channel, trace);
		}

		public void svs_setNETEXTRACTC(int channel, int trace, int marker, int port, int reg)
		{
			// Types C and D cast the svs_extportpair field to TransmissionPort. Type D takes
			// svs_zeromatch in place of the inner and outer files.
			svs_rfcalibratorptr(channel).NtwkExtraction.PerformTypeCExtraction(svs_innerFile, svs_outerFile, (MTEnum.TransmissionPort)svs_extportpair, svs_S2PFile1, svs_S2PFile2);

		}

		public void svs_setNETEXTRACTD(int channel, int trace, int marker, int port, int reg)
		{
			svs_rfcalibratorptr(channel).NtwkExtraction.PerformTypeDExtraction(svs_zeromatch, ext_length1, (MTEnum.TransmissionPort)svs_extportpair, svs_S2PFile1, svs_S2PFile2);

		}


		public void svs_setNETEXTRACTE(int channel, int trace, int marker, int port, int reg)
		{
			// Type E takes four lengths and writes four S2P files, all read from class fields.
			svs_rfcalibratorptr(channel).NtwkExtraction.PerformTypeEExtraction(	svs_innerFile,
                                                                     svs_outerFile,
                                                                     ext_length1,
                                                                     ext_length2,
                                                                     ext_length3,
                                                                     ext_length4,
                                                                     svs_S2PFile1,
                                                                     svs_S2PFile2,
                                                                     svs_S2PFile3,
                                                                     svs_S2PFile4);
		}


		public void svs_setNETEXTRACTF(int channel, int trace, int marker, int port, int reg)
		{

			// Type F passes the zero-match flag, two lengths and four S2P file names.
			svs_rfcalibratorptr(channel).NtwkExtraction.PerformTypeFExtraction(svs_zeromatch, ext_length1, ext_length2, svs_S2PFile1, svs_S2PFile2, svs_S2PFile3, svs_S2PFile4);
			
		}

		public void svs_setNETEXTRACTG(int channel, int trace, int marker, int port, int reg)
		{
			// Type G adds the svs_zerocouplingterms field as its last argument.
			svs_rfcalibratorptr(channel).NtwkExtraction.PerformTypeGExtraction(svs_zeromatch, ext_length1, (MTEnum.TransmissionPort)svs_extportpair, svs_zerocouplingterms);
		}

		public void svs_setMSTDD(int channel, int trace, int marker, int port, int reg)
		{

			// The three MSTD commands start a remote multi-standard extraction that differs only
			// in the D, F or G option.
			svs_rfcalibratorptr(channel).NtwkExtraction.PerformRemoteMultiStandardExtraction(MTEnum.MultiStandardNtwkExtractionType.MstdDOption1);
		}

		public void svs_setMSTDF(int channel, int trace, int marker, int port, int reg)
		{

			svs_rfcalibratorptr(channel).NtwkExtraction.PerformRemoteMultiStandardExtraction(MTEnum.MultiStandardNtwkExtractionType.MstdFOption1);
		}

		public void svs_setMSTDG(int channel, int trace, int marker, int port, int reg)
		{

			svs_rfcalibratorptr(channel).NtwkExtraction.PerformRemoteMultiStandardExtraction(MTEnum.MultiStandardNtwkExtractionType.MstdGOption1);
		}

		public void svs_setMEASLINEMSTDD(int channel, int trace, int marker, int port, int reg)
		{

			// Line and reflect multi-standard collection reuse trace as a 1-based standard index,
			// so trace 2 becomes 1.
			svs_CollectLineMultiStandardData(channel, trace-1, MTEnum.MultiStandardNtwkExtractionType.MstdDOption1);
		}

		public void svs_setMEASLINEMSTDF(int channel, int trace, int marker, int port, int reg)
		{
			svs_CollectLineMultiStandardData(channel, trace-1, MTEnum.MultiStandardNtwkExtractionType.MstdFOption1);
		}

		public void svs_setMEASLINEMSTDG(int channel, int trace, int marker, int port, int reg)
		{

			svs_CollectLineMultiStandardData(channel, trace-1, MTEnum.MultiStandardNtwkExtractionType.MstdGOption1);
		}

		public void svs_setMEASREFLMSTDD(int channel, int trace, int marker, int port, int reg)
		{

			svs_CollectReflectMultiStandardData(channel, trace-1, MTEnum.MultiStandardNtwkExtractionType.MstdDOption1);
		}

		public void svs_setMEASREFLMSTDF(int channel, int trace, int marker, int port, int reg)
		{
			svs_CollectReflectMultiStandardData(channel, trace-1, MTEnum.MultiStandardNtwkExtractionType.MstdFOption1);
		}

		public void svs_setMEASREFLMSTDG(int channel, int trace, int marker, int port, int reg)
		{

			svs_CollectReflectMultiStandardData(channel, trace-1, MTEnum.MultiStandardNtwkExtractionType.MstdGOption1);
		}

		public void svs_setRPAUTOCALC(int channel, int trace, int marker, int port, int reg)
		{
			// The RP commands forward port, while the TRRP commands below forward trace to their
			// helpers.
			svs_setRPAutoCalc(channel, port);
		}



		public void svs_setRPFDEPAUTO(int channel, int trace, int marker, int port, int reg)
		{

			svs_setRPAutoLengthAndLoss(channel, port);

		}

		public void svs_setTRRPAUTOCALC(int channel, int trace, int marker, int port, int reg)
		{
			svs_setTRRPAutoCalc(channel, trace);

		}

		public void svs_setTRRPFDEPAUTO(int channel, int trace, int marker, int port, int reg)
		{

			svs_setTRRPAutoLengthAndLoss(channel, trace);

		}

		public void svs_setNXNSOLVE(int channel, int trace, int marker, int port, int reg)
		{
			// Casts port to the N-by-N device enum and passes the same port to svs_getnxn_filename
			// to pick the file for that device.
			svs_channelptr(channel).CurrentApplication.NByNApp.SolveDevice((MTEnum.NbyNDeviceEnum)port, svs_getnxn_filename(channel, port));
		}

		public void svs_setMKR2CNTR(int channel, int trace, int marker, int port, int reg)
		{
			// The marker commands below resolve one marker from channel, trace and marker. MKR2x
			// moves the marker to a sweep setting, while x2MKR sets that sweep setting from the
			// marker's value.
			svs_markerptr(channel, trace, marker).MarkerToCenter();
		}

		public void svs_setMKR2REFM(int channel, int trace, int marker, int port, int reg)
		{
			svs_markerptr(channel, trace, marker).MarkerToRef();
		}

		public void svs_setMKR2STRT(int channel, int trace, int marker, int port, int reg)
		{
			svs_markerptr(channel, trace, marker).MarkerToStart();
		}

		public void svs_setMKR2STOP(int channel, int trace, int marker, int port, int reg)
		{
			svs_markerptr(channel, trace, marker).MarkerToStop();
		}

		public void svs_setCNTR2MKR(int channel, int trace, int marker, int port, int reg)
		{
			svs_markerptr(channel, trace, marker).SetCenterToMarkerVal();

		}

		public void svs_setREFV2MKR(int channel, int trace, int marker, int port, int reg)
		{
			svs_markerptr(channel, trace, marker).SetRefValueToMarkerVal();
		}

		public void svs_setSTRT2MKR(int channel, int trace, int marker, int port, int reg)
		{
			svs_markerptr(channel, trace, marker).SetStartToMarkerVal();

		}

		public void svs_setSTOP2MKR(int channel, int trace, int marker, int port, int reg)
		{
			svs_markerptr(channel, trace, marker).SetStopToMarkerVal();

		}

		public void svs_setMTMKRSRCHTYPE(int channel, int trace, int marker, int port, int reg)
		{
			// Multi-target and multi-peak searches run over the whole trace's marker collection,
			// so the marker argument is unused.
			svs_traceptr( channel,  trace).MarkerCollection.MultiTarget.Search();
		}

		public void svs_setMPMKRSRCHTYPE(int channel, int trace, int marker, int port, int reg)
		{
			svs_traceptr(channel, trace).MarkerCollection.MultiPeak.Search();
		}

		public void svs_setAUTOSCALEALL(int channel, int trace, int marker, int port, int reg)
		{
			// Autoscales every channel. Channel and trace are ignored, unlike CHANAUTOSCALE and
			// AUTOSCALE.
			svs_autoscale_allchannels();
		}

		public void svs_setTRGPIBSEND(int channel, int trace, int marker, int port, int reg)
		{

			// Starts a trigger through mts.Trigger, regardless of channel.
			mts.Trigger.StartTrigger();
		}

		// gui message for EMB_ADD
		public void svs_setEMBADD(int channel, int trace, int marker, int port, int reg)
		{
			svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.AddListItem();
		}

		// gui message for EMB_DLTALL
		public void svs_setEMBCLEAR(int channel, int trace, int marker, int port, int reg)
		{
			svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.ClearList();
			
		}

		// gui message for EMB_DLTIDYN
		public void svs_setEMBDELETEIDX(int channel, int trace, int marker, int port, int reg)
		{

			// Reuses trace as a 1-based list position, so trace 1 deletes item 0.
			svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.DeleteItem(trace-1);
		}


		#region Multi Standard Related System Variables
                public void svs_setADDMSBAND(int channel, int trace, int marker, int port, int reg)
                {
                    // ADDMSBANDX passes trace to its helper, while ADDMSBAND passes only the
                    // channel.
                    svs_AddMSBand(channel);
                }

                public void svs_setADDMSBANDX(int channel, int trace, int marker, int port, int reg)
                {
				svs_AddMSBandX(channel, trace);
                }

                public void svs_setCLEARMSBANDS(int channel, int trace, int marker, int port, int reg)
                {
                svs_channelptr(channel).CurrentApplication.MultipleSource.ClearAllBands();
                }

                public void svs_setDELETEMSBANDX(int channel, int trace, int marker, int port, int reg)
                {
                // Deletes the multiple-source band at trace - 1, so trace 1 removes band 0.
                svs_channelptr(channel).CurrentApplication.MultipleSource.DeleteBand(trace-1);
                }

                public void svs_setDONEMSBANDS(int channel, int trace, int marker, int port, int reg)
                {
                    // Hands the channel to svs_setMSdone to finish the multiple-source band edits.
                    svs_setMSdone(channel); 
                }
		#endregion Multi Standard Related System Variables

        public void svs_setCREATEHSWP(int channel, int trace, int marker, int port, int reg)
        {
            // Builds a harmonic sweep from the channel's current linear frequency sweep settings.
            svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.CreateHarmonicSweep();
        }

		#region RF Cal Related System Variables Methods
		public void svs_setABORTRFCAL(int channel, int trace, int marker, int port, int reg)
		{
			// Calls svs_abortcal, a different helper from svs_aborthwcal and svs_doabort above.
			svs_abortcal(channel);
		}
		#endregion RF Cal Related System Variables Methods

		#region Limit display Related System Variables Methods
		public void svs_setLOWERLIMDISPOFF(int channel, int trace, int marker, int port, int reg)
		{
			// The lower-limit commands pass 2 as the third argument, and UPPERLIMDISPOFF passes 1.
			// The last argument is 0 for the OFF variants and 1 for ON.
			svs_limit_display(channel, trace, 2, 0);
		}

		public void svs_setLOWERLIMDISPON(int channel, int trace, int marker, int port, int reg)
		{
			svs_limit_display(channel, trace, 2, 1);
		}


		public void svs_setUPPERLIMDISPOFF(int channel, int trace, int marker, int port, int reg)
		{
			svs_limit_display(channel, trace, 1, 0);
		}
		#endregion

		#endregion System Variables functions
    }

}
