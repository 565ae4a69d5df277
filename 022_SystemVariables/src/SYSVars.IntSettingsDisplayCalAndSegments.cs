/*
 * Maps integer-coded instrument variables onto the measurement model as get/set pairs that all
 * share the signature (channel, trace, marker, port, reg[, value]), so one table can dispatch any
 * variable by number. Each method resolves its target through a locator helper (trace, channel, RF
 * calibrator, segmented sweep, GPIB setup or diagnostics) and casts between int and the target's
 * enum or field type. Most methods ignore some of the five addressing arguments, and a few reuse
 * them for another purpose: trace becomes a 1-based segment number, port a 1-based port or
 * calibration index, and channel and trace become calibration type codes. The only state kept in
 * this class here is the latch number and latch data pair; everything else is read from or written
 * to the model on each call, so repeated gets reflect the model's current values.
 */
using System;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

namespace SystemVariables
{
    public partial class SYSVars
    {
        #region ADREX

        /// <summary>
        /// All five addressing arguments are ignored; only value reaches GpibSetup and is stored as
        /// the address of external source slot 3, which is a single system-wide setting.
        /// </summary>
        public void svs_setADREX3(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.SetExternalSrcAddress(MTEnum.ExtSrcEnum.exDefaultExtSrc3, value);
        }

        /// <summary>
        /// Reads back the same slot-3 address that svs_setADREX3 writes, whatever channel or trace
        /// is passed.
        /// </summary>
        public int svs_getADREX3(int channel, int trace, int marker, int port, int reg)
        {
            return mts.GpibSetup.GetExternalSrcAddress(MTEnum.ExtSrcEnum.exDefaultExtSrc3);
        }

        /// <summary>
        /// Same as the slot-3 setter, but it targets external source slot 4, so the two slots are
        /// set independently.
        /// </summary>
        public void svs_setADREX4(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.SetExternalSrcAddress(MTEnum.ExtSrcEnum.exDefaultExtSrc4, value);
        }

        public int svs_getADREX4(int channel, int trace, int marker, int port, int reg)
        {
            return mts.GpibSetup.GetExternalSrcAddress(MTEnum.ExtSrcEnum.exDefaultExtSrc4);
        }

        #endregion

        #region Display

        /// <summary>
        /// The write does not assign Scaling.ReferenceLine directly; it passes the Scale tag to
        /// svs_set_scaleparameter, so any checks or side effects in that helper apply to this
        /// variable.
        /// </summary>
        public void svs_setDISPLAYREF(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_set_scaleparameter(channel, trace, MTEnum.ScaleParam.Scale, value);
        }

        /// <summary>
        /// Returns the upper reference line of the addressed trace; marker, port and reg have no
        /// effect.
        /// </summary>
        public int svs_getDISPLAYREF(int channel, int trace, int marker, int port, int reg)
        {
            return svs_traceptr(channel, trace).Scaling.ReferenceLine;
        }

        /// <summary>
        /// Routes through svs_move_reference_light instead of the scale-parameter path used by
        /// DISPLAYREF, although both variables read back the same field.
        /// </summary>
        public void svs_setDISPLAYREFLIGHT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_move_reference_light(channel, trace, value);
        }

        /// <summary>
        /// Reads the same ReferenceLine as svs_getDISPLAYREF, so DISPLAYREF and DISPLAYREFLIGHT
        /// always report one shared value.
        /// </summary>
        public int svs_getDISPLAYREFLIGHT(int channel, int trace, int marker, int port, int reg)
        {
            return svs_traceptr(channel, trace).Scaling.ReferenceLine;
        }

        #endregion

        #region Define Math

        /// <summary>
        /// The double cast keeps only the low 16 bits of value in an unchecked context before it
        /// becomes the enum; for example 65537 becomes 1 and -1 becomes 65535.
        /// </summary>
        public void svs_setDEFNUMERATOR(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).UserDefine.Numerator = (MTEnum.ParamDefEnum) (ushort) value;
        }

        /// <summary>
        /// Widens the stored numerator enum back to int; a value truncated on write reads back in
        /// its truncated form.
        /// </summary>
        public int svs_getDEFNUMERATOR(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).UserDefine.Numerator;
        }

        /// <summary>
        /// Same 16-bit truncation as the numerator setter, applied to the denominator of the
        /// user-defined parameter.
        /// </summary>
        public void svs_setDEFDENOMINATOR(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).UserDefine.Denominator = (MTEnum.ParamDefEnum) (ushort) value;
        }

        public int svs_getDEFDENOMINATOR(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).UserDefine.Denominator;
        }

        /// <summary>
        /// Casts straight to PortNumberEnum with no range check, so an out-of-range number is
        /// stored as an unnamed enum value.
        /// </summary>
        public void svs_setDEFDRIVEPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).UserDefine.DrivingPort = (MTEnum.PortNumberEnum) value;
        }

        public int svs_getDEFDRIVEPORT(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).UserDefine.DrivingPort;
        }

        #endregion

        #region External inputs

        /// <summary>
        /// External analog input 1 keeps its own driving port, separate from input 2 and from the
        /// user-defined parameter's port.
        /// </summary>
        public void svs_setEXT1DRIVEPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).ExternalAnalog1.DrivingPort = (MTEnum.PortNumberEnum) value;
        }

        public int svs_getEXT1DRIVEPORT(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).ExternalAnalog1.DrivingPort;
        }

        public void svs_setEXT2DRIVEPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).ExternalAnalog2.DrivingPort = (MTEnum.PortNumberEnum) value;
        }

        public int svs_getEXT2DRIVEPORT(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).ExternalAnalog2.DrivingPort;
        }

        #endregion

        #region Optical Power

        /// <summary>
        /// Sets the driving port of the first mean optical power parameter on the addressed trace
        /// with an unchecked enum cast.
        /// </summary>
        public void svs_setOPWR1DRIVEPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).MeanOpticalPower1.DrivingPort = (MTEnum.PortNumberEnum) value;
        }

        public int svs_getOPWR1DRIVEPORT(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).MeanOpticalPower1.DrivingPort;
        }

        public void svs_setOPWR2DRIVEPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).MeanOpticalPower2.DrivingPort = (MTEnum.PortNumberEnum) value;
        }

        public int svs_getOPWR2DRIVEPORT(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).MeanOpticalPower2.DrivingPort;
        }

        /// <summary>
        /// Changes only the driving port of the trace's Response object; the response parameter
        /// itself is set through DEFPARAM.
        /// </summary>
        public void svs_setRESPDRIVEPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).Response.DrivingPort = (MTEnum.PortNumberEnum) value;
        }

        public int svs_getRESPDRIVEPORT(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).Response.DrivingPort;
        }

        #endregion

        #region Response

        /// <summary>
        /// The write goes through SetResponse rather than a property assignment, while the getter
        /// reads Response.ParamName, so the two sides touch different members of the trace.
        /// </summary>
        public void svs_setDEFPARAM(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).SetResponse((MTEnum.ResponseEnum) value);
        }

        public int svs_getDEFPARAM(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).Response.ParamName;
        }

        #endregion

        #region Event Log

        /// <summary>
        /// Read-only variable; all addressing arguments are ignored and the count comes from
        /// svs_EventLogCount.
        /// </summary>
        public int svs_getNUMEVENTS(int channel, int trace, int marker, int port, int reg)
        {
            return svs_EventLogCount();
        }

        #endregion

        #region Equation Editor

        /// <summary>
        /// Forwards channel, trace, marker and port to the divisor helper; reg is dropped.
        /// </summary>
        public void svs_setEQNDIV(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_setbdmmdiv(channel, trace, marker, port, value);
        }

        public int svs_getEQNDIV(int channel, int trace, int marker, int port, int reg)
        {
            return svs_qrybdmmdiv(channel, trace, marker, port);
        }

        /// <summary>
        /// Mirrors the divisor pair for the multiplier, again passing every addressing argument
        /// except reg.
        /// </summary>
        public void svs_setEQNMULT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_setbdmmmult(channel, trace, marker, port, value);
        }

        public int svs_getEQNMULT(int channel, int trace, int marker, int port, int reg)
        {
            return svs_qrybdmmmult(channel, trace, marker, port);
        }

        #endregion

        #region Frequency Scan

        /// <summary>
        /// Read-only; only channel is used to locate the object whose NumBands is returned.
        /// </summary>
        public int svs_getNUMBANDS(int channel, int trace, int marker, int port, int reg)
        {
            return svs_mscptr(channel).NumBands;
        }

        #endregion

        /// <summary>
        /// Read-only; returns the channel's hold function as its enum's integer value, and trace is
        /// ignored.
        /// </summary>
        public int svs_getHLDSTATE(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_channelptr(channel).Hold.Function;
        }

        /// <summary>
        /// Stores the view mode on the addressed trace with an unchecked cast to ViewTraceEnum.
        /// </summary>
        public void svs_setTRACEVIEW(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).ViewTraceMode = (MTEnum.ViewTraceEnum) value;
        }

        public int svs_getTRACEVIEW(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).ViewTraceMode;
        }

        /// <summary>
        /// Selects the data-to-memory math operation for the trace; value must be a
        /// ViewTraceEnum-free MathOperationEnum code, cast without validation.
        /// </summary>
        public void svs_setTRACEMATH(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_traceptr(channel, trace).TraceMath.DataMemOperationType = (MTEnum.MathOperationEnum) value;
        }

        public int svs_getTRACEMATH(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_traceptr(channel, trace).TraceMath.DataMemOperationType;
        }

        /// <summary>
        /// Read-only; the index comes from a helper that takes no arguments, so all five addressing
        /// arguments are ignored.
        /// </summary>
        public int svs_getREMOTEFASTCWFIRSTINDEXSTRBUFF(int channel, int trace, int marker, int port, int reg)
        {
            return svs_getremotefastcwdatafirstindex();
        }

        /// <summary>
        /// Same as the string-buffer variant, but for the integer buffer, via
        /// svs_getfirstindexofreadyintbuffer.
        /// </summary>
        public int svs_getREMOTEFASTCWFIRSTINDEXINTBUFF(int channel, int trace, int marker, int port, int reg)
        {
            return svs_getfirstindexofreadyintbuffer();
        }

        /// <summary>
        /// Returns the number of entries currently in gcFreqData; an empty collection gives 0.
        /// </summary>
        public int svs_getGCFREQPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return mts.gpibData.gcFreqData.Count;
        }

        /// <summary>
        /// Writes CalType on the channel's RF calibrator.
        /// </summary>
        public void svs_setCALTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_rfcalibratorptr(channel).CalType = (MTEnum.CalType) value;
        }

        /// <summary>
        /// Does not read CalType back; the result is computed by svs_get_lightning_caltypes for the
        /// channel, so a get may differ from the value last set.
        /// </summary>
        public int svs_getCALTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return svs_get_lightning_caltypes(channel);
        }

        /// <summary>
        /// Secondary match setup type lives on the channel's RF calibrator, so it applies per
        /// channel, not per trace.
        /// </summary>
        public void svs_setSMCSETUP(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_rfcalibratorptr(channel).SecondaryMatchSetupType = (MTEnum.SMCSetupType) value;
        }

        public int svs_getSMCSETUP(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_rfcalibratorptr(channel).SecondaryMatchSetupType;
        }

        /// <summary>
        /// Port selection for calibration is cast to MTEnum.CalPort without a range check.
        /// </summary>
        public void svs_setCALPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_rfcalibratorptr(channel).PortSelection = (MTEnum.CalPort) value;
        }

        public int svs_getCALPORT(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_rfcalibratorptr(channel).PortSelection;
        }

        /// <summary>
        /// Writes through the scale-parameter helper with the LowerScale tag, the lower-line
        /// counterpart of DISPLAYREF.
        /// </summary>
        public void svs_setDISPLAYREF2(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_set_scaleparameter(channel, trace, MTEnum.ScaleParam.LowerScale, value);
        }

        public int svs_getDISPLAYREF2(int channel, int trace, int marker, int port, int reg)
        {
            return svs_traceptr(channel, trace).Scaling.LowerReferenceLine;
        }

        /// <summary>
        /// Moves the lower reference line through svs_move_reference2_light, the counterpart of
        /// svs_move_reference_light.
        /// </summary>
        public void svs_setDISPLAYREF2LIGHT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_move_reference2_light(channel, trace, value);
        }

        /// <summary>
        /// Returns the same LowerReferenceLine as svs_getDISPLAYREF2, so both lower-reference
        /// variables share one value.
        /// </summary>
        public int svs_getDISPLAYREF2LIGHT(int channel, int trace, int marker, int port, int reg)
        {
            return svs_traceptr(channel, trace).Scaling.LowerReferenceLine;
        }

        /// <summary>
        /// Calibration method is stored per channel on the RF calibrator with an unchecked cast.
        /// </summary>
        public void svs_setCALMETHOD(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_rfcalibratorptr(channel).CalMethod = (MTEnum.CalMethod) value;
        }

        public int svs_getCALMETHOD(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_rfcalibratorptr(channel).CalMethod;
        }

        /// <summary>
        /// Read-only, but every read calls svs_triggerif_cal with the IFCALTRIGGER label, so
        /// querying this variable runs that call each time rather than returning a cached value.
        /// </summary>
        public int svs_getIFCALQUERY(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_triggerif_cal(sysvarlbs.IFCALTRIGGER);
        }

        /// <summary>
        /// Line type for calibration is stored per channel on the RF calibrator.
        /// </summary>
        public void svs_setLINETYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_rfcalibratorptr(channel).LineType = (MTEnum.LineType) value;
        }

        public int svs_getLINETYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_rfcalibratorptr(channel).LineType;
        }

        /// <summary>
        /// Only stores value in svs_latchnumber; this variable has no getter, and the stored number
        /// is not read by any method in this file.
        /// </summary>
        public void svs_setLATCHNUMBER(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_latchnumber = value;
        }

        /// <summary>
        /// Stores value in svs_latchdata with no hardware access.
        /// </summary>
        public void svs_setLATCHVALUE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_latchdata = value;
        }

        /// <summary>
        /// Returns the last value stored by svs_setLATCHVALUE, or the field's current value if none
        /// was set.
        /// </summary>
        public int svs_getLATCHVALUE(int channel, int trace, int marker, int port, int reg)
        {
            return svs_latchdata;
        }

        /// <summary>
        /// Counts failing points in the trace's limit collection; zero means no recorded failures.
        /// </summary>
        public int svs_getLIMFAILCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            return svs_traceptr(channel, trace).LimitController.LimitCollection.LimitFailPoints.Count;
        }

        /// <summary>
        /// Returns the number of limits held by the trace's limit controller, not the number of
        /// failures.
        /// </summary>
        public int svs_getLIMITCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            return svs_traceptr(channel, trace).LimitController.Count;
        }

        /// <summary>
        /// Rear-panel output polarity belongs to the system limit controller, so every addressing
        /// argument is ignored and the setting is global.
        /// </summary>
        public void svs_setFAILRPIOPOL(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.SystemLimitController.RearPanelOutput.Polarity =
                (OutputPolarityEnum) value;
        }

        public int svs_getFAILRPIOPOL(int channel, int trace, int marker, int port, int reg)
        {
            return (int) mts.SystemLimitController.RearPanelOutput.Polarity;
        }

        /// <summary>
        /// Reuses channel as an ALCCalType code and trace as an ALCBBType code; for example channel
        /// 2 and trace 1 become (ALCCalType)2 and (ALCBBType)1 before the call, with no range
        /// check.
        /// </summary>
        public int svs_getALCCAL(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_alccal((ALCCalType) channel, (ALCBBType) trace);
        }

        /// <summary>
        /// Read-only; the result of svs_sourcecal is cast to int, and all arguments are ignored.
        /// </summary>
        public int svs_getSOURCECAL(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_sourcecal();
        }

        /// <summary>
        /// Read-only; returns svs_tenmhzcal's result as an int, regardless of the addressing
        /// arguments.
        /// </summary>
        public int svs_getTENMHZCAL(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_tenmhzcal();
        }

        /// <summary>
        /// Read-only; returns svs_analogincal's result as an int.
        /// </summary>
        public int svs_getANALOGINCAL(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_analogincal();
        }

        /// <summary>
        /// Passes channel and marker to the helper; trace, port and reg are ignored, so marker is
        /// the second key here.
        /// </summary>
        public void svs_setACTHRUTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_set_acthrutype(channel, marker, value);
        }

        /// <summary>
        /// Reads with the same channel and marker pair used by the setter.
        /// </summary>
        public int svs_getACTHRUTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return svs_query_acthrutype(channel, marker);
        }

        /// <summary>
        /// Returns svs_count_orients for the channel; only channel matters.
        /// </summary>
        public int svs_getORIENTCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            return svs_count_orients(channel);
        }

        /// <summary>
        /// Returns svs_query_orientation_calport for the channel; trace, marker, port and reg are
        /// ignored.
        /// </summary>
        public int svs_getORIENTCALPORTITEM(int channel, int trace, int marker, int port, int reg)
        {
            return svs_query_orientation_calport(channel);
        }

        /// <summary>
        /// Unlike most setters, this forwards four addressing arguments (channel, port, marker,
        /// reg) plus value to the connector helper.
        /// </summary>
        public void svs_setPORTCONN(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_setport_connector(channel, port, marker, reg, value);
        }

        /// <summary>
        /// The trailing true is the only difference from svs_getPORTCONNGENDER, which calls the
        /// same helper with false.
        /// </summary>
        public int svs_getPORTCONN(int channel, int trace, int marker, int port, int reg)
        {
            return svs_getport_connector(channel, port, reg, true);
        }

        /// <summary>
        /// Same helper and arguments as svs_getPORTCONN, with the flag set to false.
        /// </summary>
        public int svs_getPORTCONNGENDER(int channel, int trace, int marker, int port, int reg)
        {
            return svs_getport_connector(channel, port, reg, false);
        }

        /// <summary>
        /// Port is passed to the port-pair locator as given, with no minus-one shift, unlike the
        /// load-type and attenuator accessors.
        /// </summary>
        public void svs_setLINESELECTION(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_soltportpairptr(channel, port).LineSelection = (MTEnum.LineSelection) value;
        }

        public int svs_getLINESELECTION(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_soltportpairptr(channel, port).LineSelection;
        }

        /// <summary>
        /// Sets the calibrator-wide LoadType, separate from the per-index entries in
        /// LoadTypeCollection.
        /// </summary>
        public void svs_setLOADTYPE0(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_rfcalibratorptr(channel).LoadType = (MTEnum.LoadType) value;
        }

        public int svs_getLOADTYPE0(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_rfcalibratorptr(channel).LoadType;
        }

        /// <summary>
        /// Port is treated as 1-based and shifted to the CalNum key; port 1 gives (CalNum)0, and
        /// port 0 gives (CalNum)(-1).
        /// </summary>
        public void svs_setLOADTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_rfcalibratorptr(channel).LoadTypeCollection[(MTEnum.CalNum) (port - 1)].LoadType =
                (MTEnum.LoadType) value;
        }

        /// <summary>
        /// Reads the same port-minus-one CalNum entry that svs_setLOADTYPE writes.
        /// </summary>
        public int svs_getLOADTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_rfcalibratorptr(channel).LoadTypeCollection[(MTEnum.CalNum) (port - 1)].LoadType;
        }

        /// <summary>
        /// Sweep delay type is stored on the channel's current application, so switching
        /// applications can change what this returns.
        /// </summary>
        public void svs_setSWPDELAYTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).CurrentApplication.SweepTime.SweepDelayType = (MTEnum.SweepDelayType) value;
        }

        public int svs_getSWPDELAYTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_channelptr(channel).CurrentApplication.SweepTime.SweepDelayType;
        }

        /// <summary>
        /// Sweep time mode sits next to the delay type on the current application's SweepTime.
        /// </summary>
        public void svs_setSWPTIMETYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).CurrentApplication.SweepTime.SweepTimeMode = (MTEnum.SweepTimeType) value;
        }

        public int svs_getSWPTIMETYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_channelptr(channel).CurrentApplication.SweepTime.SweepTimeMode;
        }

        /// <summary>
        /// Writes the IF frequency on the diagnostics troubleshooting object, a global setting;
        /// every addressing argument is ignored.
        /// </summary>
        public void svs_setIFFREQ(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.Diagnostics.TroubleShooting.IFAnalogDigitalFreq = (MTEnum.IFAnalogDigitalFreqEnum) value;
        }

        public int svs_getIFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            return (int) mts.Diagnostics.TroubleShooting.IFAnalogDigitalFreq;
        }

        /// <summary>
        /// Sets the IF measurement mux input mode, also global, with an unchecked cast to
        /// IFMeasBandEnum.
        /// </summary>
        public void svs_setIFBAND(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.Diagnostics.TroubleShooting.IFMeasMuxInputMode = (MTEnum.IFMeasBandEnum) value;
        }

        public int svs_getIFBAND(int channel, int trace, int marker, int port, int reg)
        {
            return (int) mts.Diagnostics.TroubleShooting.IFMeasMuxInputMode;
        }

        /// <summary>
        /// The write goes through svs_setsweeptype, while the getter reads SweepType directly from
        /// the current application.
        /// </summary>
        public void svs_setSWPTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_setsweeptype(channel, value);
        }

        public int svs_getSWPTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_channelptr(channel).CurrentApplication.SweepType;
        }

        /// <summary>
        /// Point counts are set through svs_SetFreqSegPoints for the channel's current frequency
        /// segment, not assigned on the segment directly.
        /// </summary>
        public void svs_setFSEGNUMPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetFreqSegPoints(channel, svs_currentFSegment(channel), value);
        }

        /// <summary>
        /// The frequency-based object is cast to ISegmentedSweep; an object that does not implement
        /// it throws InvalidCastException, and the current segment index must lie within Segments.
        /// </summary>
        public int svs_getFSEGNUMPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return (((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[svs_currentFSegment(channel)]).NumPoints;
        }

        /// <summary>
        /// Index-based counterpart: svs_SetIndexSegPoints on the segment chosen by
        /// svs_currentISegment.
        /// </summary>
        public void svs_setISEGNUMPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetIndexSegPoints(channel, svs_currentISegment(channel), value);
        }

        public int svs_getISEGNUMPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return (((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[svs_currentISegment(channel)]).NumPoints;
        }

        /// <summary>
        /// Unlike the point count, the averaging factor is assigned directly on the current
        /// frequency segment with no helper.
        /// </summary>
        public void svs_setFSEGAVGCOUNT(int channel, int trace, int marker, int port, int reg, int value)
        {
            (((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[svs_currentFSegment(channel)]).AveragingFactor =
                value;
        }

        public int svs_getFSEGAVGCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            return
                (((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[svs_currentFSegment(channel)]).AveragingFactor;
        }

        /// <summary>
        /// Index-based counterpart of the averaging write, targeting the current index segment.
        /// </summary>
        public void svs_setISEGAVGCOUNT(int channel, int trace, int marker, int port, int reg, int value)
        {
            (((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[svs_currentISegment(channel)]).AveragingFactor =
                value;
        }

        public int svs_getISEGAVGCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            return
                (((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[svs_currentISegment(channel)]).
                    AveragingFactor;
        }

        /// <summary>
        /// The NN variants take the segment from trace as a 1-based number instead of the current
        /// segment; trace 3 gives segment index 2, and trace 0 gives -1.
        /// </summary>
        public void svs_setFSEGNNNUMPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetFreqSegPoints(channel, trace - 1, value);
        }

        /// <summary>
        /// Reads NumPoints of segment trace-1, the same segment svs_setFSEGNNNUMPOINTS writes.
        /// </summary>
        public int svs_getFSEGNNNUMPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return ((((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[trace - 1]).NumPoints);
        }

        public void svs_setISEGNNNUMPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetIndexSegPoints(channel, trace - 1, value);
        }

        public int svs_getISEGNNNUMPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return ((((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[trace - 1]).NumPoints);
        }

        /// <summary>
        /// Writes the averaging factor of segment trace-1 directly, like the current-segment
        /// version.
        /// </summary>
        public void svs_setFSEGNNAVGCOUNT(int channel, int trace, int marker, int port, int reg, int value)
        {
            (((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[trace - 1]).AveragingFactor = value;
        }

        public int svs_getFSEGNNAVGCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            return
                ((((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[trace - 1]).AveragingFactor);
        }

        public void svs_setISEGNNAVGCOUNT(int channel, int trace, int marker, int port, int reg, int value)
        {
            (((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[trace - 1]).AveragingFactor = value;
        }

        public int svs_getISEGNNAVGCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            return
                ((((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[trace - 1]).AveragingFactor);
        }

        /// <summary>
        /// Read-only total of points over the frequency-based segmented sweep.
        /// </summary>
        public int svs_getFSEGSTOTALPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return ((ISegmentedSweep) (svs_freqbasedptr(channel))).TotalNumPoints;
        }

        public int svs_getISEGSTOTALPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return ((ISegmentedSweep) (svs_indexbasedptr(channel))).TotalNumPoints;
        }

        /// <summary>
        /// Variable span type is cast to VariableSpanTypeEnum and written on the current frequency
        /// segment.
        /// </summary>
        public void svs_setFSEGSPANTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            (((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[svs_currentFSegment(channel)]).VariableSpanType =
                (MTEnum.VariableSpanTypeEnum) value;
        }

        public int svs_getFSEGSPANTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return
                (int)
                    (((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[svs_currentFSegment(channel)]).
                        VariableSpanType;
        }

        /// <summary>
        /// Same span-type write, but the segment is trace-1 rather than the current one.
        /// </summary>
        public void svs_setFSEGNNSPANTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            (((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[trace - 1]).VariableSpanType =
                (MTEnum.VariableSpanTypeEnum) value;
        }

        public int svs_getFSEGNNSPANTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return
                (int) ((((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[trace - 1]).VariableSpanType);
        }

        /// <summary>
        /// Index-based current-segment span-type write.
        /// </summary>
        public void svs_setISEGSPANTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            (((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[svs_currentISegment(channel)]).VariableSpanType =
                (MTEnum.VariableSpanTypeEnum) value;
        }

        public int svs_getISEGSPANTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return
                (int)
                    (((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[svs_currentISegment(channel)]).
                        VariableSpanType;
        }

        public void svs_setISEGNNSPANTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            (((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[trace - 1]).VariableSpanType =
                (MTEnum.VariableSpanTypeEnum) value;
        }

        public int svs_getISEGNNSPANTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return
                (int) ((((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[trace - 1]).VariableSpanType);
        }

        /// <summary>
        /// Read-only; the active segmented sweep type comes from the channel's application access
        /// object, not from either segmented sweep object.
        /// </summary>
        public int svs_getSEGSWEEPTYPE(int channel, int trace, int marker, int port, int reg)
        {
            return
                (int) svs_appaccessptr(channel).LinearSegmentedSweep.ActiveSegmentedSweepType;
        }

        /// <summary>
        /// The value is cast to SegSweepType and handed to svs_setfsegmdispmode; the getter reads
        /// through svs_fsegmdispmode.
        /// </summary>
        public void svs_setFSEGMDISP(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_setfsegmdispmode(channel, (MTEnum.SegSweepType) value);
        }

        public int svs_getFSEGMDISP(int channel, int trace, int marker, int port, int reg)
        {
            return (int) svs_fsegmdispmode(channel);
        }

        /// <summary>
        /// Read-only count of segments in the frequency-based sweep.
        /// </summary>
        public int svs_getFSEGNUMSEGS(int channel, int trace, int marker, int port, int reg)
        {
            return (((ISegmentedSweep) (svs_freqbasedptr(channel))).NumSegments);
        }

        public int svs_getISEGNUMSEGS(int channel, int trace, int marker, int port, int reg)
        {
            return (((ISegmentedSweep) (svs_indexbasedptr(channel))).NumSegments);
        }

        /// <summary>
        /// Start and stop indices are assigned directly on the channel's index-based sweep, without
        /// going through ISegmentedSweep.
        /// </summary>
        public void svs_setISEGMSTARTI(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_indexbasedptr(channel).StartIndex = value;
        }

        public int svs_getISEGMSTARTI(int channel, int trace, int marker, int port, int reg)
        {
            return (svs_indexbasedptr(channel).StartIndex);
        }

        public void svs_setISEGMSTOPI(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_indexbasedptr(channel).StopIndex = value;
        }

        public int svs_getISEGMSTOPI(int channel, int trace, int marker, int port, int reg)
        {
            return (svs_indexbasedptr(channel).StopIndex);
        }

        /// <summary>
        /// Read-only start index of the first active segment, which can differ from StartIndex.
        /// </summary>
        public int svs_getISEGACTSRT(int channel, int trace, int marker, int port, int reg)
        {
            return (svs_indexbasedptr(channel).StartIndexOfFirstActiveSeg);
        }

        public int svs_getISEGACTSTP(int channel, int trace, int marker, int port, int reg)
        {
            return (svs_indexbasedptr(channel).StopIndexOfLastActiveSeg);
        }

        /// <summary>
        /// Returns TotalDisplayPoints, a different property from TotalNumPoints used by
        /// FSEGSTOTALPOINTS.
        /// </summary>
        public int svs_getFSEGSDISPLAYPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return (((ISegmentedSweep) (svs_freqbasedptr(channel))).TotalDisplayPoints);
        }

        public int svs_getISEGSDISPLAYPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            return (((ISegmentedSweep) (svs_indexbasedptr(channel))).TotalDisplayPoints);
        }

        /// <summary>
        /// Both trace and port are 1-based here: trace 2 and port 1 select Segments[1] and
        /// PowerCollections[(PortNumberEnum)0], whose reference attenuator receives value.
        /// </summary>
        public void svs_setFSEGMNNREFATT(int channel, int trace, int marker, int port, int reg, int value)
        {
            (
                ((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[trace - 1].PowerCollections[
                    (MTEnum.PortNumberEnum) (port - 1)]).Attenuation.RefAttenuator = value;
        }

        /// <summary>
        /// Reads the reference attenuator from the same segment and port pair and casts it to int.
        /// </summary>
        public int svs_getFSEGMNNREFATT(int channel, int trace, int marker, int port, int reg)
        {
            return (int)
                (
                    ((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[trace - 1].PowerCollections[
                        (MTEnum.PortNumberEnum) (port - 1)]).Attenuation.RefAttenuator;
        }

        /// <summary>
        /// Same segment and port addressing as the reference attenuator, but writes the test
        /// attenuator.
        /// </summary>
        public void svs_setFSEGMNNTESTATT(int channel, int trace, int marker, int port, int reg, int value)
        {
            (
                ((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[trace - 1].PowerCollections[
                    (MTEnum.PortNumberEnum) (port - 1)]).Attenuation.TestAttenuator = value;
        }

        public int svs_getFSEGMNNTESTATT(int channel, int trace, int marker, int port, int reg)
        {
            return (int)
                (
                    ((ISegmentedSweep) (svs_freqbasedptr(channel))).Segments[trace - 1].PowerCollections[
                        (MTEnum.PortNumberEnum) (port - 1)]).Attenuation.TestAttenuator;
        }

        /// <summary>
        /// Index-based counterpart: segment trace-1 and port port-1 on the index-based sweep.
        /// </summary>
        public void svs_setISEGMNNREFATT(int channel, int trace, int marker, int port, int reg, int value)
        {
            (
                ((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[trace - 1].PowerCollections[
                    (MTEnum.PortNumberEnum) (port - 1)]).Attenuation.RefAttenuator = value;
        }

        public int svs_getISEGMNNREFATT(int channel, int trace, int marker, int port, int reg)
        {
            return (int)
                (
                    ((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[trace - 1].PowerCollections[
                        (MTEnum.PortNumberEnum) (port - 1)]).Attenuation.RefAttenuator;
        }

        /// <summary>
        /// Writes the test attenuator of index segment trace-1 for port port-1, mirroring the
        /// frequency-based version.
        /// </summary>
        public void svs_setISEGMNNTESTATT(int channel, int trace, int marker, int port, int reg, int value)
        {
            (
                ((ISegmentedSweep) (svs_indexbasedptr(channel))).Segments[trace - 1].PowerCollections[
                    (MTEnum.PortNumberEnum) (port - 1)]).Attenuation.TestAttenuator = value;
        }
    }
}
