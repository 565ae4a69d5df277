/*
 * Exposes floating-point system variables as pairs of get and set methods. Each pair forwards one
 * variable to one model property or to one keyed helper. The variables cover pulse and burst
 * timing, IF digitizer diagnostics, hybrid enhanced-match and multiline or TRL calibration models,
 * power-sweep alignment and advanced fast CW setup. Every method takes the same channel, trace,
 * marker, port and reg arguments so callers can dispatch them uniformly, but each one uses only
 * the arguments its target needs. Calibration values are reached per channel through
 * svs_rfcalibratorptr, channel settings through svs_channelptr, and digitizer diagnostics through
 * the shared mts object. Nothing is cached here: each getter reads the model or helper when it is
 * called.
 */
using System;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SystemVariables
{
	public partial class SYSVars
	{
		/// <summary>
		/// Pulse PRF is stored through the shared pulse helper, keyed by sysvarlbs.PULSEPRF and
		/// passed channel, trace and marker. Port and reg are ignored, so calls that differ only in
		/// those write the same value.
		/// </summary>
		public void svs_setPULSEPRF(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetPulseDoubles(sysvarlbs.PULSEPRF, channel, trace, marker, value);
		}

		/// <summary>
		/// Reads back with the same key and the same index arguments the setter passes, which keeps
		/// the setter and getter symmetric.
		/// </summary>
		public double svs_getPULSEPRF(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetPulseDoubles(sysvarlbs.PULSEPRF, channel, trace, marker);
			return dvalue;
		}

		/// <summary>
		/// The calculated capture duration is exposed only through this getter. The value a caller
		/// can set is the desired capture duration, a separate key handled by the next pair.
		/// </summary>
		public double svs_getPULSECALCAPDUR(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetPulseDoubles(sysvarlbs.PULSECALCAPDUR, channel, trace, marker);
			return dvalue;
		}

		/// <summary>
		/// Desired capture duration is stored under PULSEDESCAPDUR, distinct from the calculated
		/// value above. Writing here does not directly change what svs_getPULSECALCAPDUR reads in
		/// this code.
		/// </summary>
		public void svs_setPULSEDESCAPDUR(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetPulseDoubles(sysvarlbs.PULSEDESCAPDUR, channel, trace, marker, value);
		}

		public double svs_getPULSEDESCAPDUR(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetPulseDoubles(sysvarlbs.PULSEDESCAPDUR, channel, trace, marker);
			return dvalue;
		}

		/// <summary>
		/// Burst period, delay and width all follow one pattern: one sysvarlbs key per variable is
		/// handed to svs_SetPulseDoubles together with channel, trace and marker.
		/// </summary>
		public void svs_setBURSTPERIOD(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetPulseDoubles(sysvarlbs.BURSTPERIOD, channel, trace, marker, value);
		}

		public double svs_getBURSTPERIOD(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetPulseDoubles(sysvarlbs.BURSTPERIOD, channel, trace, marker);
			return dvalue;
		}

		public void svs_setBURSTDELAY(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetPulseDoubles(sysvarlbs.BURSTDELAY, channel, trace, marker, value);
		}

		public double svs_getBURSTDELAY(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetPulseDoubles(sysvarlbs.BURSTDELAY, channel, trace, marker);
			return dvalue;
		}

		public void svs_setBURSTWIDTH(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetPulseDoubles(sysvarlbs.BURSTWIDTH, channel, trace, marker, value);
		}

		public double svs_getBURSTWIDTH(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetPulseDoubles(sysvarlbs.BURSTWIDTH, channel, trace, marker);
			return dvalue;
		}

		/// <summary>
		/// Pulse info delay and width use their own keys, separate from the burst delay and width
		/// keys above, so the two families hold independent values.
		/// </summary>
		public void svs_setPULSEINFODELAY(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetPulseDoubles(sysvarlbs.PULSEINFODELAY, channel, trace, marker, value);
		}

		public double svs_getPULSEINFODELAY(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetPulseDoubles(sysvarlbs.PULSEINFODELAY, channel, trace, marker);
			return dvalue;
		}

		public void svs_setPULSEINFOWIDTH(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetPulseDoubles(sysvarlbs.PULSEINFOWIDTH, channel, trace, marker, value);
		}

		public double svs_getPULSEINFOWIDTH(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetPulseDoubles(sysvarlbs.PULSEINFOWIDTH, channel, trace, marker);
			return dvalue;
		}

		/// <summary>
		/// No range check is made here; the duty cycle value is passed to the helper unchanged.
		/// </summary>
		public void svs_setPULSEDUTYCYCLE(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetPulseDoubles(sysvarlbs.PULSEDUTYCYCLE, channel, trace, marker, value);
		}

		public double svs_getPULSEDUTYCYCLE(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetPulseDoubles(sysvarlbs.PULSEDUTYCYCLE, channel, trace, marker);
			return dvalue;
		}

		/// <summary>
		/// The digitizer diagnostic setters ignore all five index arguments and write straight into
		/// mts.Diagnostics.IFDigitizerTroubleShooting. A value set with one channel number is
		/// therefore the value read back for any channel.
		/// </summary>
		public void svs_setDIGIFCALFREQ(int channel, int trace, int marker, int port, int reg, double value)
		{
			mts.Diagnostics.IFDigitizerTroubleShooting.IFCalControl.Freq = value;
		}

		/// <summary>
		/// Reads the IF calibration control frequency from the same shared diagnostics object that
		/// the setter writes.
		/// </summary>
		public double svs_getDIGIFCALFREQ(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = mts.Diagnostics.IFDigitizerTroubleShooting.IFCalControl.Freq;
			return dvalue;
		}

		/// <summary>
		/// Modulation frequency lives on ModulationControl, a sibling object to IFCalControl, so
		/// setting one does not touch the other in this code.
		/// </summary>
		public void svs_setDIGMODFREQ(int channel, int trace, int marker, int port, int reg, double value)
		{
			mts.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.Freq = value;
		}

		public double svs_getDIGMODFREQ(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = mts.Diagnostics.IFDigitizerTroubleShooting.ModulationControl.Freq;
			return dvalue;
		}

		/// <summary>
		/// ADCControl holds two separate frequencies: this pair targets ADCFreq and the next pair
		/// targets IFFreq on the same object.
		/// </summary>
		public void svs_setDIGADCFREQ(int channel, int trace, int marker, int port, int reg, double value)
		{
			mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ADCFreq = value;
		}

		public double svs_getDIGADCFREQ(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.ADCFreq;
			return dvalue;
		}

		public void svs_setDIGADCIFFREQ(int channel, int trace, int marker, int port, int reg, double value)
		{
			mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.IFFreq = value;
		}

		public double svs_getDIGADCIFFREQ(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = mts.Diagnostics.IFDigitizerTroubleShooting.ADCControl.IFFreq;
			return dvalue;
		}

		/// <summary>
		/// Enhanced-match transmission-line values are held on the channel's RF calibrator. Trace,
		/// marker, port and reg are unused, so one line model serves the whole channel.
		/// </summary>
		public void svs_setENHMATTLINEDIELOTHER(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.OtherDielectricVal = value;
		}

		public double svs_getENHMATTLINEDIELOTHER(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.OtherDielectricVal;
			return dvalue;
		}

		/// <summary>
		/// Reads DielectricVal, a different property from the OtherDielectricVal written by the
		/// pair above. This class exposes DielectricVal only for reading.
		/// </summary>
		public double svs_getENHMATTLINEDIELVALUE(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.DielectricVal;
			return dvalue;
		}

		/// <summary>
		/// Writes the reference frequency of the enhanced-match line model directly, with no
		/// conversion.
		/// </summary>
		public void svs_setENHMATTLINEFREQ(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.RefFrequency = value;
		}

		public double svs_getENHMATTLINEFREQ(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.RefFrequency;
			return dvalue;
		}

		/// <summary>
		/// Line impedance, length and loss follow; each is a direct write to the same TLine object.
		/// </summary>
		public void svs_setENHMATTLINEIMPED(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.LineImpedance = value;
		}

		public double svs_getENHMATTLINEIMPED(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.LineImpedance;
			return dvalue;
		}

		public void svs_setENHMATTLINELEN(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.Length = value;
		}

		public double svs_getENHMATTLINELEN(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.Length;
			return dvalue;
		}

		public void svs_setENHMATTLINELOSS(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.LineLoss = value;
		}

		public double svs_getENHMATTLINELOSS(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).HybridEnhancedMatchCal.TLine.LineLoss;
			return dvalue;
		}

		/// <summary>
		/// Power-sweep alignment values come from the channel object (svs_channelptr), not the RF
		/// calibrator. The file value and the measured value are two separate properties on
		/// PowerSweepEde.
		/// </summary>
		public void svs_setPOWSWEEPEDEFILEVAL(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_channelptr(channel).PowerSweepEde.AlignPointFileVal = value;
		}

		public double svs_getPOWSWEEPEDEFILEVAL(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_channelptr(channel).PowerSweepEde.AlignPointFileVal;
			return dvalue;
		}

		/// <summary>
		/// The measured alignment value is stored independently of the file value, so both can be
		/// read back.
		/// </summary>
		public void svs_setPOWSWEEPEDEMEASVAL(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_channelptr(channel).PowerSweepEde.AlignPointMeasVal = value;
		}

		public double svs_getPOWSWEEPEDEMEASVAL(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_channelptr(channel).PowerSweepEde.AlignPointMeasVal;
			return dvalue;
		}

		/// <summary>
		/// Advanced fast CW settings sit under the channel's CurrentApplication, so they apply to
		/// whatever application is current when the call runs.
		/// </summary>
		public void svs_setAFCWSYNC(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.SynchInterval = value;
		}

		public double svs_getAFCWSYNC(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.SynchInterval;
			return dvalue;
		}

		/// <summary>
		/// The variable is an interval, while the model stores a frequency, so the value is
		/// inverted and truncated to an unsigned 64-bit integer. For example, 0.25 gives 4. But 0.3
		/// gives 3.33, which is stored as 3, and the getter then returns 1/3 rather than 0.3.
		/// </summary>
		public void svs_setAFCWSAMP(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.ADCFreq = (UInt64)(1 / value);
		}

		/// <summary>
		/// Inverts the stored frequency back to an interval with floating-point division, because
		/// 1.0 is a double. A stored 4 returns 0.25, and a stored 0 returns positive infinity
		/// rather than throwing.
		/// </summary>
		public double svs_getAFCWSAMP(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = 1.0 / svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.ADCFreq;
			return dvalue;
		}

		/// <summary>
		/// Passes every argument, including port and reg, to svs_setMeasurementWidth, so that
		/// method decides which indices matter.
		/// </summary>
		public void svs_setAFCWMEASWIDTH(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_setMeasurementWidth(channel, trace, marker, port, reg, value);
		}

		/// <summary>
		/// Reads through svs_getMeasurementWidth with the same five arguments the setter forwards.
		/// </summary>
		public double svs_getAFCWMEASWIDTH(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_getMeasurementWidth(channel, trace, marker, port, reg);
			return dvalue;
		}

        /// <summary>
        /// Both AFCW delays share svs_SetAFCWDelay and are told apart by their sysvarlbs key. Only
        /// channel and trace reach the helper; marker, port and reg are dropped.
        /// </summary>
        public void svs_setAFCWFTRSTOPDELAY(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetAFCWDelay(sysvarlbs.AFCWFTRSTOPDELAY, channel, trace, value);
        }

        /// <summary>
        /// Reads through the matching helper with the same key, so each delay is set and read under
        /// one label.
        /// </summary>
        public double svs_getAFCWFTRSTOPDELAY(int channel, int trace, int marker, int port, int reg)
        {
            double dvalue = svs_GetAFCWDelay(sysvarlbs.AFCWFTRSTOPDELAY, channel, trace);
            return dvalue;
        }

        public void svs_setAFCWMEASDELAY(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetAFCWDelay(sysvarlbs.AFCWMEASDELAY, channel, trace, value);
        }

        public double svs_getAFCWMEASDELAY(int channel, int trace, int marker, int port, int reg)
        {
            double dvalue = svs_GetAFCWDelay(sysvarlbs.AFCWMEASDELAY, channel, trace);
            return dvalue;
        }

		/// <summary>
		/// The desired capture duration is written directly on AdvancedFastCWSetup, not through the
		/// pulse helper used for PULSEDESCAPDUR, so the two durations are separate values.
		/// </summary>
		public void svs_setAFCWCAPDUR(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.DesireCaptureDuration = value;
		}

		public double svs_getAFCWCAPDUR(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_channelptr(channel).CurrentApplication.AdvancedFastCWSetup.DesireCaptureDuration;
			return dvalue;
		}

		/// <summary>
		/// Marker selects the calibration subset through a cast to CalNum. Trace selects the line
		/// device as trace minus one, cast to LRXDevicesNum, so trace is one-based: trace 1
		/// addresses device 0 and trace 3 addresses device 2.
		/// </summary>
		public void svs_setMTRLLINEREFFREQ(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MTRLDevice[(LRXDevicesNum)(trace - 1)].LineModel.RefFrequency = value;
		}

		public double svs_getMTRLLINEREFFREQ(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MTRLDevice[(LRXDevicesNum)(trace - 1)].LineModel.RefFrequency;
			return dvalue;
		}

		/// <summary>
		/// The setter delegates to svs_SetMtrlLineLength with the subset already cast and a
		/// zero-based device index, while the getter reads the model directly. Any extra work the
		/// helper does on write happens only on this path.
		/// </summary>
		public void svs_setMTRLLINELENGTH(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_SetMtrlLineLength(channel, (CalNum)marker, trace-1, value);
		}

		/// <summary>
		/// Casts the line model to ILineReflectCalLineModel to reach its Length property, using the
		/// same marker and trace-minus-one indexing as the setter.
		/// </summary>
		public double svs_getMTRLLINELENGTH(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = ((ILineReflectCalLineModel)svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MTRLDevice[(LRXDevicesNum)(trace - 1)].LineModel).Length;
			return dvalue;
		}

		/// <summary>
		/// Line loss is written directly on the selected device's line model.
		/// </summary>
		public void svs_setMTRLLINELOSS(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MTRLDevice[(LRXDevicesNum)(trace - 1)].LineModel.LineLoss = value;
		}

		public double svs_getMTRLLINELOSS(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MTRLDevice[(LRXDevicesNum)(trace - 1)].LineModel.LineLoss;
			return dvalue;
		}

		/// <summary>
		/// Reflect offset lengths belong to the subset's single ReflectComponent, so trace is not
		/// used. The open-like and short-like offsets are separate properties.
		/// </summary>
		public void svs_setMTRLREFLOPENLEN(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].ReflectComponent.OpenLike.OffsetLength = value;
		}

		public double svs_getMTRLREFLOPENLEN(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].ReflectComponent.OpenLike.OffsetLength;
			return dvalue;
		}

		public void svs_setMTRLREFLSHORTLEN(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].ReflectComponent.ShortLike.OffsetLength = value;
		}

		public double svs_getMTRLREFLSHORTLEN(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].ReflectComponent.ShortLike.OffsetLength;
			return dvalue;
		}

		/// <summary>
		/// The match threshold sits on the subset's MatchModel as ElectricalLineDelta, one value
		/// for the subset, so port is ignored here.
		/// </summary>
		public void svs_setMTRLMATCHTHRESHOLD(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.ElectricalLineDelta = value;
		}

		public double svs_getMTRLMATCHTHRESHOLD(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.ElectricalLineDelta;
			return dvalue;
		}

		/// <summary>
		/// Per-port match values index Matches by svs_ConvertMtrlPort(channel, marker, port), which
		/// turns the caller's port into the key the subset uses. Every getter and setter below
		/// repeats the same conversion, so reads and writes land on the same entry.
		/// </summary>
		public void svs_setMTRLMATCHC0(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Capacitance = value;
		}

		public double svs_getMTRLMATCHC0(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Capacitance;
			return dvalue;
		}

		public void svs_setMTRLMATCHC1(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Capacitance1 = value;
		}

		public double svs_getMTRLMATCHC1(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Capacitance1;
			return dvalue;
		}

		/// <summary>
		/// C0 through C3 are four independent capacitance properties on the same match entry.
		/// </summary>
		public void svs_setMTRLMATCHC2(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Capacitance2 = value;
		}

		public double svs_getMTRLMATCHC2(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Capacitance2;
			return dvalue;
		}

		public void svs_setMTRLMATCHC3(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Capacitance3 = value;
		}

		public double svs_getMTRLMATCHC3(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Capacitance3;
			return dvalue;
		}

		/// <summary>
		/// Inductance coefficients L0 through L3 use the same subset and port indexing as the
		/// capacitances.
		/// </summary>
		public void svs_setMTRLMATCHL0(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Inductance0 = value;
		}

		public double svs_getMTRLMATCHL0(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Inductance0;
			return dvalue;
		}

		public void svs_setMTRLMATCHL1(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Inductance1 = value;
		}

		public double svs_getMTRLMATCHL1(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Inductance1;
			return dvalue;
		}

		public void svs_setMTRLMATCHL2(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Inductance2 = value;
		}

		public double svs_getMTRLMATCHL2(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Inductance2;
			return dvalue;
		}

		public void svs_setMTRLMATCHL3(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Inductance3 = value;
		}

		public double svs_getMTRLMATCHL3(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Inductance3;
			return dvalue;
		}

		/// <summary>
		/// The base Length is reached through an ICalModel cast, whereas Length1 to Length3 below
		/// are accessed directly on the match entry.
		/// </summary>
		public void svs_setMTRLMATCHLENGTH(int channel, int trace, int marker, int port, int reg, double value)
		{
			((ICalModel)svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)]).Length = value;
		}

		public double svs_getMTRLMATCHLENGTH(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = ((ICalModel)svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)]).Length;
			return dvalue;
		}

		public void svs_setMTRLMATCHLENGTH1(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Length1 = value;
		}

		public double svs_getMTRLMATCHLENGTH1(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Length1;
			return dvalue;
		}

		public void svs_setMTRLMATCHLENGTH2(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Length2 = value;
		}

		public double svs_getMTRLMATCHLENGTH2(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Length2;
			return dvalue;
		}

		public void svs_setMTRLMATCHLENGTH3(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Length3 = value;
		}

		public double svs_getMTRLMATCHLENGTH3(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Length3;
			return dvalue;
		}

		/// <summary>
		/// Z0 maps to the match entry's LineImped property.
		/// </summary>
		public void svs_setMTRLMATCHZ0(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].LineImped = value;
		}

		public double svs_getMTRLMATCHZ0(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].LineImped;
			return dvalue;
		}

		/// <summary>
		/// R maps to the match entry's Resistance property.
		/// </summary>
		public void svs_setMTRLMATCHR(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Resistance = value;
		}

		public double svs_getMTRLMATCHR(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.MTRLSubSetCollections[(CalNum)marker].MatchModel.Matches[svs_ConvertMtrlPort(channel, marker, port)].Resistance;
			return dvalue;
		}

		/// <summary>
		/// Physical length and delay of MTRL lines go through svs_SetMtrlLineValue with the LRL
		/// labels. Trace and marker are passed unconverted, unlike the direct indexers above, which
		/// subtract one from trace themselves.
		/// </summary>
		public void svs_setMTRLLINEPHYLENGTH(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetMtrlLineValue(sysvarlbs.LRLLINEPHYLENGTH, channel, trace, marker, value);
		}

		public double svs_getMTRLLINEPHYLENGTH(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetMtrlLineValue(sysvarlbs.LRLLINEPHYLENGTH, channel, trace, marker);
			return dvalue;
		}

		/// <summary>
		/// Uses the same helper and argument layout as the physical length pair; only the key
		/// differs.
		/// </summary>
		public void svs_setMTRLLINEDELAY(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetMtrlLineValue(sysvarlbs.LRLLINEDELAY, channel, trace, marker, value);
		}

		public double svs_getMTRLLINEDELAY(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetMtrlLineValue(sysvarlbs.LRLLINEDELAY, channel, trace, marker);
			return dvalue;
		}

		/// <summary>
		/// Waveguide dielectric and cutoff frequency are held once per channel on
		/// MTRLParams.WaveGuideParams, so trace, marker and port have no effect.
		/// </summary>
		public void svs_setMTRLWGDIELECTRIC(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.WaveGuideParams.Dieletric = value;
		}

		public double svs_getMTRLWGDIELECTRIC(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.WaveGuideParams.Dieletric;
			return dvalue;
		}

		public void svs_setMTRLWGCUTOFFFREQ(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_rfcalibratorptr(channel).MTRLParams.WaveGuideParams.CutOffFreq = value;
		}

		public double svs_getMTRLWGCUTOFFFREQ(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_rfcalibratorptr(channel).MTRLParams.WaveGuideParams.CutOffFreq;
			return dvalue;
		}

		/// <summary>
		/// Arguments are handed over as channel, marker, trace, an order different from this
		/// method's own parameters; the helper's signature decides what each one means.
		/// </summary>
		public void svs_setTRLBPFREQS(int channel, int trace, int marker, int port, int reg, double value)
		{
			svs_SetTRLBreakpointFrequency(channel, marker, trace, value);
		}

		/// <summary>
		/// Reads with the same channel, marker, trace order as the setter, so both address the same
		/// breakpoint.
		/// </summary>
		public double svs_getTRLBPFREQS(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = svs_GetTRLBreakpointFrequency(channel, marker, trace);
			return dvalue;
		}

		/// <summary>
		/// TRL reflect values reach the subset in two casts: LRXSubSetCollections is cast to
		/// ILineRelfectCalSubSetCollection so it can be indexed by CalNum, and the result is cast
		/// to ITRXSubSet for its ReflectComponent.
		/// </summary>
		public void svs_setTRLREFLOPENLEN(int channel, int trace, int marker, int port, int reg, double value)
		{
			((ITRXSubSet)((ILineRelfectCalSubSetCollection)svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections)[(CalNum)marker]).ReflectComponent.OpenLike.OffsetLength = value;
		}

		public double svs_getTRLREFLOPENLEN(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = ((ITRXSubSet)((ILineRelfectCalSubSetCollection)svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections)[(CalNum)marker]).ReflectComponent.OpenLike.OffsetLength;
			return dvalue;
		}

		/// <summary>
		/// The short-like offset goes through the same two casts as the open-like pair.
		/// </summary>
		public void svs_setTRLREFLSHORTLEN(int channel, int trace, int marker, int port, int reg, double value)
		{
			((ITRXSubSet)((ILineRelfectCalSubSetCollection)svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections)[(CalNum)marker]).ReflectComponent.ShortLike.OffsetLength = value;
		}

		public double svs_getTRLREFLSHORTLEN(int channel, int trace, int marker, int port, int reg)
		{
			double dvalue = ((ITRXSubSet)((ILineRelfectCalSubSetCollection)svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections)[(CalNum)marker]).ReflectComponent.ShortLike.OffsetLength;
			return dvalue;
		}

		/// <summary>
		/// TRL physical length and delay both go through svs_SetTrlLineLength and reuse the LRL
		/// keys of the MTRL line pairs above, with trace and marker passed unconverted.
		/// </summary>
		public void svs_setTRLLINEPHYLENGTH(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetTrlLineLength(sysvarlbs.LRLLINEPHYLENGTH, channel, trace, marker, value);
		}

		public double svs_getTRLLINEPHYLENGTH(int channel, int trace, int marker, int port, int reg)
		{
            double dvalue = svs_GetTrlLineLength(sysvarlbs.LRLLINEPHYLENGTH, channel, trace, marker);
			return dvalue;
		}

		public void svs_setTRLLINEDELAY(int channel, int trace, int marker, int port, int reg, double value)
		{
            svs_SetTrlLineLength(sysvarlbs.LRLLINEDELAY, channel, trace, marker, value);
		}

		/// <summary>
		/// Reads through svs_GetTrlLineLength with the delay key, mirroring the setter.
		/// </summary>
		public double svs_getTRLLINEDELAY(int channel, int trace, int marker, int port, int reg)
		{
            double dvalue = svs_GetTrlLineLength(sysvarlbs.LRLLINEDELAY, channel, trace, marker);
			return dvalue;
		}

	}
}
