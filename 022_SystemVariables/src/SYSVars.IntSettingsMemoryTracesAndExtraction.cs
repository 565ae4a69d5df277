/*
 * Exposes instrument settings as integer get and set methods that all share one signature: setters
 * take channel, trace, marker, port, reg and value, and getters take the same arguments without
 * value and return an int. A setter converts the int to the enum or numeric type of its target and
 * writes it to a property reached through svs_traceptr, svs_rfcalibratorptr, mts, or a field of
 * this partial class. The matching getter reads the same place and converts the result back to
 * int. None of the methods uses port or reg, and most use only channel. No method checks its
 * input, because a C# cast from int to an enum accepts any number.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace SystemVariables
{
    public partial class SYSVars
	{
        #region PNAX Tracing

        /// <summary>
        /// Writes value into IntraTrace.Operand2 of the trace object that svs_traceptr(channel,
        /// trace) returns. The marker argument is ignored. The enum cast does not check the number,
        /// so a value such as 99 is stored even if no enum member has that value.
        /// </summary>
        public void svs_setOPER2TRACE(int channel, int trace, int marker, int port, int reg, int value)
        {
            this.svs_traceptr((int)channel, (int)trace).IntraTrace.Operand2 = (AC_MiddleTierPublic.MTEnum.TraceEnum)value;
        }
        /// <summary>
        /// Reads Operand2 from the same trace object and returns its underlying integer, undoing
        /// the cast made in svs_setOPER2TRACE.
        /// </summary>
        public int svs_getOPER2TRACE(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_traceptr((int)channel, (int)trace).IntraTrace.Operand2;

            return value;
        }
        /// <summary>
        /// Uses the same lookup as the Operand2 setter but writes Operand1DataType, which is typed
        /// IntraTraceDataUsageTypeEnum.
        /// </summary>
        public void svs_setOPER1DATA(int channel, int trace, int marker, int port, int reg, int value)
        {
            this.svs_traceptr((int)channel, (int)trace).IntraTrace.Operand1DataType = (AC_MiddleTierPublic.MTEnum.IntraTraceDataUsageTypeEnum)value;
        }
        /// <summary>
        /// This call passes channel to svs_traceptr without the (int) cast its neighbours use. The
        /// argument is already int, so the call is identical.
        /// </summary>
        public int svs_getOPER1DATA(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_traceptr(channel, (int)trace).IntraTrace.Operand1DataType;

            return value;
        }
        /// <summary>
        /// Writes Operand2DataType with the same enum type as Operand1DataType. The three pairs in
        /// this region all address the IntraTrace object of one channel and trace pair.
        /// </summary>
        public void svs_setOPER2DATA(int channel, int trace, int marker, int port, int reg, int value)
        {
            this.svs_traceptr((int)channel, (int)trace).IntraTrace.Operand2DataType = (AC_MiddleTierPublic.MTEnum.IntraTraceDataUsageTypeEnum)value;
        }
        /// <summary>
        /// Returns Operand2DataType converted to its underlying integer.
        /// </summary>
        public int svs_getOPER2DATA(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_traceptr((int)channel, (int)trace).IntraTrace.Operand2DataType;

            return value;
        }

        #endregion

        #region PNAX Memory Traces

        //MTRL
        public void svs_setMEMTRACELOCATION(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Passes channel, trace and the raw int straight to svs_set_MemoryTraceLocation
            // without converting it. Any meaning or range of value is decided by that helper.
            this.svs_set_MemoryTraceLocation((int)channel, (int)trace, value);
        }
        public int svs_getMEMTRACELOCATION(int channel, int trace, int marker, int port, int reg)
        {
            // Casts the result of svs_get_MemoryTraceLocation to int before returning it. The same
            // channel and trace that the setter used select the entry.
            int value = (int)this.svs_get_MemoryTraceLocation(channel, trace);

            return value;
        }
        //MTDOMM
        public void svs_setMEMTRACEDMARKER(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Passes value to svs_set_MemoryTraceDominantMarker without conversion. The marker
            // argument is not used here, even though this setting concerns a marker; only channel
            // and trace select the target.
            this.svs_set_MemoryTraceDominantMarker((int)channel, (int)trace, value);
        }
        /// <summary>
        /// Reads the dominant-marker setting for the channel and trace and returns it as an int.
        /// </summary>
        public int svs_getMEMTRACEDMARKER(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_get_MemoryTraceDominantMarker(channel, trace);

            return value;
        }
        //MTDOMS
        public void svs_setMEMTRACEDSAVE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Passes value unchanged to svs_set_MemoryTraceDominantSaveRecall for the given
            // channel and trace.
            this.svs_set_MemoryTraceDominantSaveRecall((int)channel, (int)trace, value);
        }
        /// <summary>
        /// Reads the dominant save/recall setting for the same channel and trace and returns it as
        /// an int.
        /// </summary>
        public int svs_getMEMTRACEDSAVE(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_get_MemoryTraceDominantSaveRecall(channel, trace);

            return value;
        }
        //MTST
        public int svs_getMEMTRACELOCATIONACTIVE(int channel, int trace, int marker, int port, int reg)
        {
            // No setter exists for this value in this class part, so the value can only be read
            // here. It comes from svs_get_MemoryTraceLocationActive for the channel and trace.
            int value = (int)this.svs_get_MemoryTraceLocationActive(channel, trace);

            return value;
        }
        //MTS
        public void svs_setMEMTRACESAVE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // No getter exists for this value here. The int is passed unchanged to
            // svs_set_MemoryTraceSave with the channel and trace.
            this.svs_set_MemoryTraceSave((int)channel, (int)trace, value);
        }
        //MTT
        public int svs_getMEMTRACELOCATIONSTOREDTRACE(int channel, int trace, int marker, int port, int reg)
        {
            // The second argument comes from marker, not trace, so the lookup is by channel and
            // marker number. For example, trace 3 with marker 1 reads the entry for 1.
            int value = (int)this.svs_get_MemoryTraceLocationStoredTrace((int)channel, (int)marker);

            return value;
        }
        //MTYP
        public void svs_setMEMTRACECONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Passes value unchanged to svs_set_MemoryTraceConfig for the channel and trace.
            this.svs_set_MemoryTraceConfig((int)channel, (int)trace, value);
        }
        /// <summary>
        /// Reads the configuration back through svs_get_MemoryTraceConfig and returns it as an int.
        /// </summary>
        public int svs_getMEMTRACECONFIG(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_get_MemoryTraceConfig(channel, trace);

            return value;
        }

        #endregion

        #region PNAX GPIB and system

        //LANG
        public void svs_setGPIBLANG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes the language setting held on mts.GpibSetup. That setting is not tied to any
            // channel or trace, so every argument except value is ignored.
            this.mts.GpibSetup.Language = (AC_MiddleTierPublic.MTEnum.RemoteLanguageSel)value;
        }
        /// <summary>
        /// Returns the current language setting as its underlying integer.
        /// </summary>
        public int svs_getGPIBLANG(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.mts.GpibSetup.Language;

            return value;
        }
        /// <summary>
        /// This value can only be read; the getter adds 1 to ChannelCollection.ActiveChannelNumber.
        /// For example, a stored 0 is reported as 1 and a stored 2 as 3.
        /// </summary>
        public int svs_getACTIVECHANNEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.mts.ChannelCollection.ActiveChannelNumber + 1;

            return value;
        }

        #endregion

        #region PNAX Power Calibration

        //EXTCAPLAN
        public void svs_setEXTCALAPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Stores value in the svs_CalA_Port field of this object with no range check. Only one
            // field backs this setting, so it is shared by all channels and the channel argument
            // has no effect.
            this.svs_CalA_Port = value;
        }
        /// <summary>
        /// Returns the field as it was last set, or the field's initial value if it has never been
        /// set.
        /// </summary>
        public int svs_getEXTCALAPORT(int channel, int trace, int marker, int port, int reg)
        {
            int value = svs_CalA_Port;

            return value;
        }
        //EXTCBPLAN
        public void svs_setEXTCALBPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Works like the CalA pair but uses the separate svs_CalB_Port field. The two ports
            // are held independently, and nothing here keeps them from being equal.
            this.svs_CalB_Port = value;
        }
        /// <summary>
        /// Returns svs_CalB_Port without any lookup.
        /// </summary>
        public int svs_getEXTCALBPORT(int channel, int trace, int marker, int port, int reg)
        {
            int value = svs_CalB_Port;

            return value;
        }
        //EXTSASSIGN
        public void svs_setEXTSXPPORTSASSIGN(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Stores value in the single svs_extportpair field. Like the CalA and CalB ports, it
            // does not depend on the channel.
            this.svs_extportpair = value;
        }
        /// <summary>
        /// Returns svs_extportpair as it was last stored.
        /// </summary>
        public int svs_getEXTSXPPORTSASSIGN(int channel, int trace, int marker, int port, int reg)
        {
            int value = svs_extportpair;

            return value;
        }

        #endregion

        #region PNAX Network Extraction

        //SCXP
        public void svs_setSEQDEFMOD(int channel, int trace, int marker, int port, int reg, int value)
        {
            // The network extraction accessors all start from
            // svs_rfcalibratorptr(channel).NtwkExtraction. Only the channel chooses the target
            // object; trace is used only by the indexed standard and line accessors further down.
            // This one writes SequentialExtractionSetup.DefectStructureType.
            this.svs_rfcalibratorptr((int)channel).NtwkExtraction.SequentialExtractionSetup.DefectStructureType = (AC_MiddleTierPublic.MTEnum.SequentialExtractionDefectStructure)value;
        }
        /// <summary>
        /// Reads DefectStructureType back and returns it as an int.
        /// </summary>
        public int svs_getSEQDEFMOD(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.SequentialExtractionSetup.DefectStructureType;

            return value;
        }
        //SCXR
        public void svs_setSEQREFLPARAM(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes ReflectSelection on the same SequentialExtractionSetup object that the
            // defect-structure pair uses.
            this.svs_rfcalibratorptr((int)channel).NtwkExtraction.SequentialExtractionSetup.ReflectSelection = (AC_MiddleTierPublic.MTEnum.SequentialExtractionReflectParameters)value;
        }
        /// <summary>
        /// Returns ReflectSelection as an int.
        /// </summary>
        public int svs_getSEQREFLPARAM(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.SequentialExtractionSetup.ReflectSelection;

            return value;
        }
        //PPSD
        public void svs_setPLOCDPORTPAIR(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Sets SelectedPort of PhaseLocalizedTypeD, typed TransmissionPort. The
            // MultiStandardTypeD4P and old-style dominant-path setters below use the same enum.
            this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD.SelectedPort = (AC_MiddleTierPublic.MTEnum.TransmissionPort)value;
        }
        /// <summary>
        /// Returns SelectedPort of PhaseLocalizedTypeD as an int.
        /// </summary>
        public int svs_getPLOCDPORTPAIR(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD.SelectedPort;

            return value;
        }
        //PPSF
        public void svs_setPLOCFDPATH(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes DominantPath directly on PhaseLocalizedTypeF, without going through an
            // interface cast.
            this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF.DominantPath = (AC_MiddleTierPublic.MTEnum.PhaseLocalizedDominantPath)value;
        }
        /// <summary>
        /// Returns DominantPath of PhaseLocalizedTypeF as an int.
        /// </summary>
        public int svs_getPLOCFDPATH(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF.DominantPath;

            return value;
        }
        //PPSG
        public void svs_setPLOCGDPATH(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Works like the F variant but on PhaseLocalizedTypeG. Both use the
            // PhaseLocalizedDominantPath enum.
            this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG.DominantPath = (AC_MiddleTierPublic.MTEnum.PhaseLocalizedDominantPath)value;
        }
        /// <summary>
        /// Returns DominantPath of PhaseLocalizedTypeG as an int.
        /// </summary>
        public int svs_getPLOCGDPATH(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG.DominantPath;

            return value;
        }
        //PPSGT
        public void svs_setPLOCGMMPATTERN(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).MixedModeSetup.Pattern = (AC_MiddleTierPublic.MTEnum.MixedModePattern)value;
        }
        /// <summary>
        /// Reaches MixedModeSetup through the IPhaseLocalizedType interface. If the object does not
        /// implement that interface at runtime, the explicit cast throws InvalidCastException, and
        /// the same applies to every interface cast below. Only a G variant of the mixed-mode
        /// pattern exists here.
        /// </summary>
        public int svs_getPLOCGMMPATTERN(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).MixedModeSetup.Pattern;

            return value;
        }
        //PPSD
        public void svs_setPLOCDSTD(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).MeasurementType = (AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType)value;
        }
        /// <summary>
        /// Reads MeasurementType of PhaseLocalizedTypeD through IPhaseLocalizedType. The F and G
        /// pairs that follow repeat this with only the object changed.
        /// </summary>
        public int svs_getPLOCDSTD(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).MeasurementType;

            return value;
        }
        //PPSF
        public void svs_setPLOCFSTD(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF).MeasurementType = (AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType)value;
        }
        /// <summary>
        /// Reads MeasurementType of PhaseLocalizedTypeF through the same interface.
        /// </summary>
        public int svs_getPLOCFSTD(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF).MeasurementType;

            return value;
        }
        //PPSG
        public void svs_setPLOCGSTD(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).MeasurementType = (AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType)value;
        }
        /// <summary>
        /// Reads MeasurementType of PhaseLocalizedTypeG through the same interface.
        /// </summary>
        public int svs_getPLOCGSTD(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).MeasurementType;

            return value;
        }
        //PPSDRS
        public void svs_setPLOCDREFLSEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).Reflect.ReflectSelectionSettings.ReflectSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Goes down Reflect.ReflectSelectionSettings to ReflectSelection on type D. This value is
        /// typed NtwkExtractionLineReflectType, not a reflect-specific enum.
        /// </summary>
        public int svs_getPLOCDREFLSEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).Reflect.ReflectSelectionSettings.ReflectSelection;

            return value;
        }
        //PPSFRS
        public void svs_setPLOCFREFLSEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF).Reflect.ReflectSelectionSettings.ReflectSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Reads the same reflect selection on type F.
        /// </summary>
        public int svs_getPLOCFREFLSEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF).Reflect.ReflectSelectionSettings.ReflectSelection;

            return value;
        }
        //PPSGRS
        public void svs_setPLOCGREFLSEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).Reflect.ReflectSelectionSettings.ReflectSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Reads the same reflect selection on type G.
        /// </summary>
        public int svs_getPLOCGREFLSEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).Reflect.ReflectSelectionSettings.ReflectSelection;

            return value;
        }
        //PPSDTS
        public void svs_setPLOCDTHRSEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).Thru.LineSelectionSettings.LineThruSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Reads Thru.LineSelectionSettings.LineThruSelection on type D. The thru selection shares
        /// the NtwkExtractionLineReflectType enum with the reflect selection, so both take the same
        /// integer codes.
        /// </summary>
        public int svs_getPLOCDTHRSEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).Thru.LineSelectionSettings.LineThruSelection;

            return value;
        }
        //PPSFTS
        public void svs_setPLOCFTHRSEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF).Thru.LineSelectionSettings.LineThruSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Reads the thru selection on type F.
        /// </summary>
        public int svs_getPLOCFTHRSEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF).Thru.LineSelectionSettings.LineThruSelection;

            return value;
        }
        //PPSGTS
        public void svs_setPLOCGTHRSEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).Thru.LineSelectionSettings.LineThruSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Reads the thru selection on type G.
        /// </summary>
        public int svs_getPLOCGTHRSEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).Thru.LineSelectionSettings.LineThruSelection;

            return value;
        }
        //PPSDRST
        public void svs_setPLOCDREFLSTD(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).Reflect.ReflectStandard = (AC_MiddleTierPublic.MTEnum.PhaseLocalizedReflectStandard)value;
        }
        /// <summary>
        /// Reads Reflect.ReflectStandard on type D, typed PhaseLocalizedReflectStandard. This is
        /// separate from the reflect selection handled above.
        /// </summary>
        public int svs_getPLOCDREFLSTD(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).Reflect.ReflectStandard;

            return value;
        }
        //PPSFRST
        public void svs_setPLOCFREFLSTD(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF).Reflect.ReflectStandard = (AC_MiddleTierPublic.MTEnum.PhaseLocalizedReflectStandard)value;
        }
        /// <summary>
        /// Reads ReflectStandard on type F.
        /// </summary>
        public int svs_getPLOCFREFLSTD(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeF).Reflect.ReflectStandard;

            return value;
        }
        //PPSGRST
        public void svs_setPLOCGREFLSTD(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).Reflect.ReflectStandard = (AC_MiddleTierPublic.MTEnum.PhaseLocalizedReflectStandard)value;
        }
        /// <summary>
        /// Reads ReflectStandard on type G.
        /// </summary>
        public int svs_getPLOCGREFLSTD(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).Reflect.ReflectStandard;

            return value;
        }
        //PPSDREFP
        public void svs_setPLOCDREFPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).Reflect.ReflectPortToUse = (AC_MiddleTierPublic.MTEnum.ReflectPortToUse)value;
        }
        /// <summary>
        /// Reads Reflect.ReflectPortToUse on type D. Only D and G pairs exist for this setting;
        /// there is no F pair.
        /// </summary>
        public int svs_getPLOCDREFPORT(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeD).Reflect.ReflectPortToUse;

            return value;
        }
        //PPSGREFP
        public void svs_setPLOCGREFPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).Reflect.ReflectPortToUse = (AC_MiddleTierPublic.MTEnum.ReflectPortToUse)value;
        }
        /// <summary>
        /// Reads ReflectPortToUse on type G.
        /// </summary>
        public int svs_getPLOCGREFPORT(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeG).Reflect.ReflectPortToUse;

            return value;
        }
        //PPSGCTALKRS
        public void svs_setPLOCGCTALKREFLSEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk).Reflect.ReflectSelectionSettings.ReflectSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Reads the reflect selection on PhaseLocalizedTypeGCrossTalk. It goes through
        /// IPhaseLocalizedType just like the D, F and G objects do.
        /// </summary>
        public int svs_getPLOCGCTALKREFLSEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk).Reflect.ReflectSelectionSettings.ReflectSelection;

            return value;
        }
        //PPSGCTALKDP
        public void svs_setPLOCGCTALKDPATH(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType4PortNetworks)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk).DominantPath = (AC_MiddleTierPublic.MTEnum.PhaseLocalizedDominantPath)value;
        }
        /// <summary>
        /// Casts the cross-talk object to IPhaseLocalizedType4PortNetworks, not
        /// IPhaseLocalizedType, because DominantPath is read through that interface.
        /// </summary>
        public int svs_getPLOCGCTALKDPATH(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType4PortNetworks)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk).DominantPath;

            return value;
        }
        //PPSGCTALKMPS
        public void svs_setPLOCGCTALKMEASPORTSELECTION(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Accesses MeasurementPortAssignment on the cross-talk object without an interface
            // cast, using an enum specific to cross-talk.
            this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.MeasurementPortAssignment = (AC_MiddleTierPublic.MTEnum.GCrossTalkMeasurementPortAssignment)value;
        }
        /// <summary>
        /// Returns MeasurementPortAssignment as an int.
        /// </summary>
        public int svs_getPLOCGCTALKMEASPORTSELECTION(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.MeasurementPortAssignment;

            return value;
        }
        //PPSGCTALKRCT
        public void svs_setPLOCGCTALKREFLCOEFTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes ReflectionCoefficientsType on the cross-talk object directly, using an enum
            // specific to cross-talk.
            this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.ReflectionCoefficientsType = (AC_MiddleTierPublic.MTEnum.GCrossTalkReflectionCoefficientsType)value;
        }
        /// <summary>
        /// Returns ReflectionCoefficientsType as an int.
        /// </summary>
        public int svs_getPLOCGCTALKREFLCOEFTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr((int)channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.ReflectionCoefficientsType;

            return value;
        }
        //PPSGPC
        public void svs_setPLOCGPORTCONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Sets PortAssignmentUsage on PhaseLocalizedTypeG, typed
            // NetworkExtractionPortAssignment. This is a different enum from the
            // MultiStandardPortAssignment used by the multi-standard G port configuration.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.PortAssignmentUsage = (AC_MiddleTierPublic.MTEnum.NetworkExtractionPortAssignment)value;
        }
        /// <summary>
        /// Returns PortAssignmentUsage of type G as an int.
        /// </summary>
        public int svs_getPLOCGPORTCONFIG(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.PortAssignmentUsage;

            return value;
        }
        //GBXP
        public void svs_setGENBPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Sets SelectedPort of GeneralizedBSetup, typed PortNumberEnum. This is a different
            // port enum from the TransmissionPort used by the phase-localized D port.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.SelectedPort = (AC_MiddleTierPublic.MTEnum.PortNumberEnum)value;
        }
        /// <summary>
        /// Returns SelectedPort of GeneralizedBSetup as an int.
        /// </summary>
        public int svs_getGENBPORT(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.SelectedPort;

            return value;
        }
        //GBXSN
        public void svs_setGENBSTDNUM(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Casts value to uint. In the default unchecked context a negative number wraps
            // around: -1 becomes 4294967295. The getter's cast back to int turns that into -1
            // again.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.NumberOfStandardsUse = (uint)value;
        }
        /// <summary>
        /// Returns NumberOfStandardsUse cast to int. Counts above int.MaxValue come back negative
        /// in an unchecked context.
        /// </summary>
        public int svs_getGENBSTDNUM(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.NumberOfStandardsUse;

            return value;
        }
        //GBXSSTYPE
        public void svs_setGENBSTDTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Treats trace as a 1-based standard number. The key is trace - 1 cast to
            // GeneralizedBStandardNumKey, so trace 1 selects key 0 and trace 3 selects key 2,
            // while trace 0 produces key -1.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].TypeSelected = (AC_MiddleTierPublic.MTEnum.GeneralizedBStandardType)value;
        }
        /// <summary>
        /// Uses the same trace - 1 key to read TypeSelected from StandardCollection, so a getter
        /// and setter called with the same trace address the same standard.
        /// </summary>
        public int svs_getGENBSTDTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[(AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1)].TypeSelected;

            return value;
        }
        //MSDREF
        public void svs_setMSTDDREFLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes ReflectSetup.TypeSelected on MultiStandardTypeD2P. It uses the
            // GeneralizedBStandardType enum, the same enum as the generalized B standards.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.TypeSelected = (AC_MiddleTierPublic.MTEnum.GeneralizedBStandardType)value;
        }
        /// <summary>
        /// Returns the D2P reflect type as an int.
        /// </summary>
        public int svs_getMSTDDREFLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.TypeSelected;

            return value;
        }
        //MSFREF
        public void svs_setMSTDFREFLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.TypeSelected = (AC_MiddleTierPublic.MTEnum.GeneralizedBStandardType)value;
        }
        /// <summary>
        /// Reaches MultiStandardTypeF through IMultiStandardNetworkExtractionSetup to read
        /// ReflectSetup.TypeSelected. Type D2P is accessed here without that cast.
        /// </summary>
        public int svs_getMSTDFREFLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.TypeSelected;

            return value;
        }
        //MSGREF
        public void svs_setMSTDGREFLTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.TypeSelected = (AC_MiddleTierPublic.MTEnum.GeneralizedBStandardType)value;
        }
        /// <summary>
        /// Reads the reflect type on MultiStandardTypeG through the same interface.
        /// </summary>
        public int svs_getMSTDGREFLTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.TypeSelected;

            return value;
        }
        //MSDLS
        public void svs_setMSTDDLINESEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Here (uint)trace - 1 casts before subtracting, so the arithmetic is done in uint.
            // Trace 1 gives index 0 and trace 4 gives 3, but trace 0 wraps to 4294967295 in an
            // unchecked context.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.Line[(uint)trace - 1].LineSelectionSettings.LineThruSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Reads the line with the same uint index as the setter, so an equal trace addresses the
        /// same Line entry.
        /// </summary>
        public int svs_getMSTDDLINESEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.Line[(uint)trace - 1].LineSelectionSettings.LineThruSelection;

            return value;
        }
        //MSFLS
        public void svs_setMSTDFLINESEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Line[(uint)trace - 1].LineSelectionSettings.LineThruSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Reads the line thru selection on type F through the interface, with the same 1-based
        /// trace indexing.
        /// </summary>
        public int svs_getMSTDFLINESEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Line[(uint)trace - 1].LineSelectionSettings.LineThruSelection;

            return value;
        }
        //MSGLS
        public void svs_setMSTDGLINESEL(int channel, int trace, int marker, int port, int reg, int value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Line[(uint)trace - 1].LineSelectionSettings.LineThruSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)value;
        }
        /// <summary>
        /// Reads the line thru selection on type G through the interface, with the same 1-based
        /// trace indexing.
        /// </summary>
        public int svs_getMSTDGLINESEL(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Line[(uint)trace - 1].LineSelectionSettings.LineThruSelection;

            return value;
        }
        //MSGPC
        public void svs_setMSTDGPORTCONFIG(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes PortAssignment on MultiStandardTypeG without an interface cast.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG.PortAssignment = (AC_MiddleTierPublic.MTEnum.MultiStandardPortAssignment)value;
        }
        /// <summary>
        /// Returns PortAssignment of the multi-standard G object as an int.
        /// </summary>
        public int svs_getMSTDGPORTCONFIG(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG.PortAssignment;

            return value;
        }
        //MSDPP
        public void svs_setMSTDDPORTPAIR(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes SelectedPorts on MultiStandardTypeD4P. This is a different object from the
            // MultiStandardTypeD2P used by the D reflect and line accessors above.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD4P.SelectedPorts = (AC_MiddleTierPublic.MTEnum.TransmissionPort)value;
        }
        /// <summary>
        /// Returns SelectedPorts of D4P as an int.
        /// </summary>
        public int svs_getMSTDDPORTPAIR(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD4P.SelectedPorts;

            return value;
        }
        //MSFDP
        public void svs_setMSTDFDPATH(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Sends the work to svs_SetMultiStandardDominantPathOldSCPI, passing the fixed
            // extraction-type value 14 and value cast to TransmissionPort. The G pair below
            // differs only in passing 15.
            this.svs_SetMultiStandardDominantPathOldSCPI(channel, (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType)14, (AC_MiddleTierPublic.MTEnum.TransmissionPort)value);
        }
        /// <summary>
        /// Returns the int that the shared helper produces for extraction type 14, with no cast at
        /// this level.
        /// </summary>
        public int svs_getMSTDFDPATH(int channel, int trace, int marker, int port, int reg)
        {
            int value = this.svs_GetMultiStandardDominantPathOldSCPI(channel, (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType)14);

            return value;
        }
        //MSGDP
        public void svs_setMSTDGDPATH(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Calls the same helper as the F pair, with extraction type 15 in place of 14.
            this.svs_SetMultiStandardDominantPathOldSCPI(channel, (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType)15, (AC_MiddleTierPublic.MTEnum.TransmissionPort)value);
        }
        /// <summary>
        /// Reads back through the helper with extraction type 15.
        /// </summary>
        public int svs_getMSTDGDPATH(int channel, int trace, int marker, int port, int reg)
        {
            int value = this.svs_GetMultiStandardDominantPathOldSCPI(channel, (AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType)15);

            return value;
        }
        //MSFDP
        public void svs_setMSTDFDPATHV2(int channel, int trace, int marker, int port, int reg, int value)
        {
            // Writes DominantPathV2 directly as a MultiStandardDominantPath and does not use the
            // shared helper. The F dominant path can therefore be set in two ways, and each takes
            // a different enum for value.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF.DominantPathV2 = (AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath)value;
        }
        /// <summary>
        /// Returns DominantPathV2 converted to its underlying integer.
        /// </summary>
        public int svs_getMSTDFDPATHV2(int channel, int trace, int marker, int port, int reg)
        {
            int value = (int)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF.DominantPathV2;

            return value;
        }
        #endregion
    }
}
