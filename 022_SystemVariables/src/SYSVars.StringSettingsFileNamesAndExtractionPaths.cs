/*
 * Reads and writes string-valued system variables that name files and paths: error-queue messages,
 * math equations, trace save and recall files, and the S-parameter, extraction, embedding,
 * power-cal and N-by-N file paths. Every get/set pair takes the same five index arguments
 * (channel, trace, marker, port, reg) and uses only the ones it needs. Most members resolve an
 * object through svs_channelptr, svs_traceptr, svs_rfcalibratorptr or svs_pswpportptr and then
 * read or write one string property, or pass the string to a save or recall method. A few pairs
 * keep the value in fields of this class, so a get returns whatever the last set stored. Many
 * setters go through a helper while the matching getter reads the underlying property directly, so
 * a set and a get agree only through what the helper stores.
 */
namespace SystemVariables
{
    // Class: SYSVars
    // This is the SYSVars class.
    public partial class SYSVars
    {
        //==============================================================
        // ***** SVS Public Get/Set Methods    *****
        // ** SYSTEM VARIABLE GET/SET METHODS **
        // These are sys var set get functions
        // (set/get) [SysVarFunction]; names match the sys var
        // NAMES.  If there is more than 1 index, the args are
        // ordered as: channel, trace, marker, port, reg
        //==============================================================
        public void svs_setERRQUEUEMSG(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Adds the value to the error queue; the index arguments are ignored.
            this.svserq.add_message(value);
        }
        /// <summary>
        /// Reads from the same svserq object the setter adds to, so messages queued through
        /// svs_setERRQUEUEMSG are the ones this getter can return.
        /// </summary>
        public string svs_getERRQUEUEMSG(int channel, int trace, int marker, int port, int reg)
        {
            string msg;
            // Reads from the error queue through get_message, ignoring all index arguments.
            msg = this.svserq.get_message();
            return msg;
        }
        /// <summary>
        /// Only channel and trace reach svs_setEquation. The getter below does not call a matching
        /// helper; it reads Equation from the trace's EquationEditorParser, so the value read back
        /// is whatever svs_setEquation left in that parser.
        /// </summary>
        public void svs_setMATHEQU(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_setEquation(channel, trace, value);
        }
        public string svs_getMATHEQU(int channel, int trace, int marker, int port, int reg)
        {
            string e;
            // svs_traceptr resolves the (channel, trace) pair to a trace object, and the equation
            // text is taken from that trace's parser, so each channel and trace pair has its own
            // equation.
            e = this.svs_traceptr(channel, trace).EquationEditorParser.Equation;
            return e;
        }
        public void svs_setMATHEQUSNPFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The setter passes channel and trace to svs_SetEquationEditorFileName, but the getter
            // reads mts.EESnPFileData by trace alone. A value written on one channel is therefore
            // read back from the same per-trace slot on any channel.
            this.svs_SetEquationEditorFileName(channel, trace, value);
        }
        public string svs_getMATHEQUSNPFILE(int channel, int trace, int marker, int port, int reg)
        {
            string f;
            // Indexed by trace only and ignores channel, so every channel reads the same per-trace
            // entry; trace is 1-based, so trace 1 reads element 0 and trace 0 would index -1.
            f = this.mts.EESnPFileData[(trace - 1)].FileName;
            return f;
        }
        /// <summary>
        /// SAVEEQN is set-only. The string is the file name handed to WriteXMLFileEquation on the
        /// selected trace's parser, and nothing in this class stores it for reading back.
        /// </summary>
        public void svs_setSAVEEQN(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).EquationEditorParser.WriteXMLFileEquation(value);
        }
        /// <summary>
        /// RECALLEQN is set-only as well; the file name and the channel and trace go to
        /// svs_recallEqnFile, which does the load.
        /// </summary>
        public void svs_setRECALLEQN(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_recallEqnFile(channel, trace, value);
        }
        /// <summary>
        /// The four trace save setters differ in two ways only: formatted (SaveTraceFormattedData)
        /// or unformatted (SaveTraceUnFormattedData) data, and the final flag. The flag is false
        /// for SAVETDF and SAVETDU and true for the M variants SAVEMTDF and SAVEMTDU. All four
        /// write the AmpPhase text format.
        /// </summary>
        public void svs_setSAVETDF(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).SaveTraceFormattedData(value, AC_MiddleTierPublic.MTEnum.TXTformat.AmpPhase, false);
        }
        public void svs_setSAVEMTDF(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).SaveTraceFormattedData(value, AC_MiddleTierPublic.MTEnum.TXTformat.AmpPhase, true);
        }
        public void svs_setSAVETDU(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).SaveTraceUnFormattedData(value, AC_MiddleTierPublic.MTEnum.TXTformat.AmpPhase, false);
        }
        public void svs_setSAVEMTDU(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).SaveTraceUnFormattedData(value, AC_MiddleTierPublic.MTEnum.TXTformat.AmpPhase, true);
        }
        /// <summary>
        /// The recall setters follow the same flag pattern as the saves: false for RECALLTDF and
        /// RECALLTDU, true for RECALLMTDF and RECALLMTDU. They call RecallFormattedData or
        /// RecallUnformattedData on the trace picked by channel and trace.
        /// </summary>
        public void svs_setRECALLTDF(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).RecallFormattedData(value, false);
        }
        public void svs_setRECALLMTDF(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).RecallFormattedData(value, true);
        }
        public void svs_setRECALLTDU(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).RecallUnformattedData(value, false);
        }
        public void svs_setRECALLMTDU(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_traceptr(channel, trace).RecallUnformattedData(value, true);
        }
        /// <summary>
        /// RECALLS2P, SAVES2P and SAVEM2P act on the channel's CurrentApplication rather than on a
        /// trace, so the trace, port and reg arguments have no effect on them.
        /// </summary>
        public void svs_setRECALLS2P(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The marker argument is reinterpreted here as the SXPFileType to recall, not as a
            // marker index; callers must pass an SXPFileType value in that slot.
            this.svs_channelptr(channel).CurrentApplication.RecallSXPFile(value, ((AC_MiddleTierPublic.MTEnum.SXPFileType)(marker)));
        }
        public void svs_setSAVES2P(int channel, int trace, int marker, int port, int reg, string value)
        {
            // As with recall, marker carries the SXPFileType for the saved file, so save and
            // recall of the same setting use the same marker value.
            this.svs_channelptr(channel).CurrentApplication.SaveSXPFile(value, ((AC_MiddleTierPublic.MTEnum.SXPFileType)(marker)));
        }
        public void svs_setSAVEM2P(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Multi-port save takes its MXPFileType from the marker argument; the numeric value
            // must be valid for MXPFileType, which is a different enum from SXPFileType.
            this.svs_channelptr(channel).CurrentApplication.SaveMXPFile(value, ((AC_MiddleTierPublic.MTEnum.MXPFileType)(marker)));
        }
        public void svs_setXFILENAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            // XFILENAME and CALBFILENAME share svs_innerFile, so setting either one changes what
            // both getters return.
            svs_innerFile = value;
        }
        /// <summary>
        /// Returns the shared field as the last XFILENAME or CALBFILENAME set left it; no index
        /// argument is consulted.
        /// </summary>
        public string svs_getXFILENAME(int channel, int trace, int marker, int port, int reg)
        {
            return svs_innerFile;
        }
        public void svs_setCALBFILENAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Shares svs_innerFile with XFILENAME; the last of the two setters called wins.
            svs_innerFile = value;
        }
        public string svs_getCALBFILENAME(int channel, int trace, int marker, int port, int reg)
        {
            return svs_innerFile;
        }
        public void svs_setYFILENAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            // YFILENAME and CALAFILENAME share svs_outerFile, so setting either one changes what
            // both getters return.
            svs_outerFile = value;
        }
        /// <summary>
        /// Returns the field shared with CALAFILENAME, whichever of the two setters ran last.
        /// </summary>
        public string svs_getYFILENAME(int channel, int trace, int marker, int port, int reg)
        {
            return svs_outerFile;
        }
        public void svs_setCALAFILENAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Shares svs_outerFile with YFILENAME; the last of the two setters called wins.
            svs_outerFile = value;
        }
        public string svs_getCALAFILENAME(int channel, int trace, int marker, int port, int reg)
        {
            return svs_outerFile;
        }
        public void svs_setMERGEFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Keyed by trace only; channel is ignored.
            this.svs_setfilename(trace, value);
        }
        /// <summary>
        /// svs_getfilename receives only trace, so channel cannot influence which merge file name
        /// is returned. This matches the setter, which stores by trace alone.
        /// </summary>
        public string svs_getMERGEFILE(int channel, int trace, int marker, int port, int reg)
        {
            string filespec;
            filespec = this.svs_getfilename(trace);
            return filespec;
        }
        /// <summary>
        /// The EXTS2PFILE and EXTS4PFILE setters hand the target field to svs_savefilename by ref.
        /// The helper writes the field, so each getter returns whatever svs_savefilename stored
        /// there. There are four S2P fields and two S4P fields, one per numbered variable, and no
        /// index argument is used.
        /// </summary>
        public void svs_setEXTS2PFILE1(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_savefilename(value, ref svs_S2PFile1);
        }
        public string svs_getEXTS2PFILE1(int channel, int trace, int marker, int port, int reg)
        {
            return svs_S2PFile1;
        }
        public void svs_setEXTS2PFILE2(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_savefilename(value, ref svs_S2PFile2);
        }
        public string svs_getEXTS2PFILE2(int channel, int trace, int marker, int port, int reg)
        {
            return svs_S2PFile2;
        }
        public void svs_setEXTS2PFILE3(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_savefilename(value, ref svs_S2PFile3);
        }
        public string svs_getEXTS2PFILE3(int channel, int trace, int marker, int port, int reg)
        {
            return svs_S2PFile3;
        }
        public void svs_setEXTS2PFILE4(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_savefilename(value, ref svs_S2PFile4);
        }
        public string svs_getEXTS2PFILE4(int channel, int trace, int marker, int port, int reg)
        {
            return svs_S2PFile4;
        }
        /// <summary>
        /// The S4P fields follow the same ref pattern through svs_savefilename as the S2P ones
        /// above.
        /// </summary>
        public void svs_setEXTS4PFILE1(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_savefilename(value, ref svs_S4PFile1);
        }
        public string svs_getEXTS4PFILE1(int channel, int trace, int marker, int port, int reg)
        {
            return svs_S4PFile1;
        }
        public void svs_setEXTS4PFILE2(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_savefilename(value, ref svs_S4PFile2);
        }
        public string svs_getEXTS4PFILE2(int channel, int trace, int marker, int port, int reg)
        {
            return svs_S4PFile2;
        }
        //==============================================================================
        // Files and Filepath requests (get/set)
        //==============================================================================
        public void svs_setSEQFILES2P(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The sequential file names go through one helper pair, svs_SetSequentialFileName and
            // svs_GetSequentialFileName, keyed by channel and SnPType. The S2P and S4P names are
            // therefore stored apart for each channel, and trace and port are ignored.
            this.svs_SetSequentialFileName(channel, AC_MiddleTierPublic.MTEnum.SnPType.S2P, value);
        }
        public string svs_getSEQFILES2P(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_GetSequentialFileName(channel, AC_MiddleTierPublic.MTEnum.SnPType.S2P);
            return fspec;
        }
        public void svs_setSEQFILES4P(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetSequentialFileName(channel, AC_MiddleTierPublic.MTEnum.SnPType.S4P, value);
        }
        public string svs_getSEQFILES4P(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            // Same helper as the S2P getter, but with SnPType.S4P, so it reads the entry the S4P
            // setter wrote.
            fspec = this.svs_GetSequentialFileName(channel, AC_MiddleTierPublic.MTEnum.SnPType.S4P);
            return fspec;
        }
        public void svs_setPLOCDS1PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The 1-port reflect path for the D setup; the getter reads it back from
            // PhaseLocalizedTypeD's Reflect settings.
            this.svs_SetPhaseLocalizedFileName(channel, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.Reflection,
                AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType.Reflect, value);
        }
        /// <summary>
        /// PhaseLocalizedTypeD is cast to IPhaseLocalizedType to reach Reflect. The D, F and G
        /// getters share this shape and differ only in which PhaseLocalizedType property they start
        /// from and whether they read the Reflect or the Thru settings.
        /// </summary>
        public string svs_getPLOCDS1PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).Reflect.ReflectSelectionSettings.S1PFilePath;
            return fspec;
        }
        /// <summary>
        /// The PATH2 variants use svs_SetPhaseLocalizedReflectFileName, which, unlike the PATH
        /// setter, also receives trace. The getter reads back through
        /// svs_GetPhaseLocalizedReflectFileName with the same channel, trace and extraction type
        /// rather than reading a property directly.
        /// </summary>
        public void svs_setPLOCDS1PPATH2(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPhaseLocalizedReflectFileName(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.Reflection, value);
        }
        public string svs_getPLOCDS1PPATH2(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_GetPhaseLocalizedReflectFileName(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.Reflection);
            return fspec;
        }
        /// <summary>
        /// F pairs ForwardSwitchTerms with PhaseLocalizedTypeF, just as D pairs Reflection with
        /// PhaseLocalizedTypeD. Changing the enum value in a setter without changing the matching
        /// getter's property breaks the round trip.
        /// </summary>
        public void svs_setPLOCFS1PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPhaseLocalizedFileName(channel, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ForwardSwitchTerms,
                AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType.Reflect, value);
        }
        public string svs_getPLOCFS1PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).Reflect.ReflectSelectionSettings.S1PFilePath;
            return fspec;
        }
        /// <summary>
        /// Trace-aware reflect name for the ForwardSwitchTerms setup, read back through the
        /// matching Get helper with the same three keys.
        /// </summary>
        public void svs_setPLOCFS1PPATH2(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPhaseLocalizedReflectFileName(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ForwardSwitchTerms, value);
        }
        public string svs_getPLOCFS1PPATH2(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_GetPhaseLocalizedReflectFileName(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ForwardSwitchTerms);
            return fspec;
        }
        /// <summary>
        /// G pairs ReverseSwitchTerms with PhaseLocalizedTypeG; the getter reads the Reflect
        /// S1PFilePath of that property.
        /// </summary>
        public void svs_setPLOCGS1PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPhaseLocalizedFileName(channel, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ReverseSwitchTerms,
                AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType.Reflect, value);
        }
        public string svs_getPLOCGS1PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).Reflect.ReflectSelectionSettings.S1PFilePath;
            return fspec;
        }
        /// <summary>
        /// Trace-aware reflect name for the ReverseSwitchTerms setup, stored and read back through
        /// the helper pair.
        /// </summary>
        public void svs_setPLOCGS1PPATH2(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPhaseLocalizedReflectFileName(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ReverseSwitchTerms, value);
        }
        public string svs_getPLOCGS1PPATH2(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_GetPhaseLocalizedReflectFileName(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ReverseSwitchTerms);
            return fspec;
        }

        public void svs_setPLOCDS2PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Same extraction type as the reflect path but with the Thru measurement, which the
            // getter reads from the Thru line settings.
            this.svs_SetPhaseLocalizedFileName(channel, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.Reflection,
                AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType.Thru, value);
        }
        /// <summary>
        /// Reads the Thru line's S2PFilePath of PhaseLocalizedTypeD, which is the Thru counterpart
        /// of the Reflect S1PFilePath read by PLOCDS1PPATH.
        /// </summary>
        public string svs_getPLOCDS2PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).Thru.LineSelectionSettings.S2PFilePath;
            return fspec;
        }
        /// <summary>
        /// Thru path for the ForwardSwitchTerms setup; the getter reads PhaseLocalizedTypeF's Thru
        /// line settings.
        /// </summary>
        public void svs_setPLOCFS2PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPhaseLocalizedFileName(channel, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ForwardSwitchTerms,
                AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType.Thru, value);
        }
        public string svs_getPLOCFS2PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).Thru.LineSelectionSettings.S2PFilePath;
            return fspec;
        }
        /// <summary>
        /// Thru path for the ReverseSwitchTerms setup; the getter reads PhaseLocalizedTypeG's Thru
        /// line settings.
        /// </summary>
        public void svs_setPLOCGS2PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPhaseLocalizedFileName(channel, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ReverseSwitchTerms,
                AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType.Thru, value);
        }
        public string svs_getPLOCGS2PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).Thru.LineSelectionSettings.S2PFilePath;
            return fspec;
        }

        public void svs_setPLOCDS2PFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            // This overload takes trace to pick the per-trace file; the getter reads SnPFilePaths
            // at trace - 1.
            this.svs_SetPhaseLocalizedFileName(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.Reflection, value);
        }
        public string svs_getPLOCDS2PFILE(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            // trace is 1-based into SnPFilePaths; trace 1 reads element 0.
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD).SnPFilePaths[(trace - 1)];
            return fspec;
        }
        /// <summary>
        /// The F and G file setters use the same trace-taking overload as the D setter. Each getter
        /// indexes SnPFilePaths of its own PhaseLocalizedType at trace - 1, so trace 2 reads
        /// element 1.
        /// </summary>
        public void svs_setPLOCFS2PFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPhaseLocalizedFileName(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ForwardSwitchTerms, value);
        }
        public string svs_getPLOCFS2PFILE(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF).SnPFilePaths[(trace - 1)];
            return fspec;
        }
        /// <summary>
        /// Uses the same trace overload and SnPFilePaths array as the S2PFILE members, here for the
        /// ReverseSwitchTerms setup and PhaseLocalizedTypeG.
        /// </summary>
        public void svs_setPLOCGS4PFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPhaseLocalizedFileName(channel, trace, AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType.ReverseSwitchTerms, value);
        }
        public string svs_getPLOCGS4PFILE(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG).SnPFilePaths[(trace - 1)];
            return fspec;
        }
        public void svs_setPLOCGCTALKS1PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            // SG18 is cast into PhaseLocalizedNtwkExtractionType to select the cross-talk slot,
            // which the getter reads from PhaseLocalizedTypeGCrossTalk.
            this.svs_SetPhaseLocalizedFileName(channel, (AC_MiddleTierPublic.MTEnum.PhaseLocalizedNtwkExtractionType)SG18,
                AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType.Reflect, value);
        }
        public string svs_getPLOCGCTALKS1PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk).Reflect.ReflectSelectionSettings.S1PFilePath;
            return fspec;
        }
        /// <summary>
        /// Writes element 0 of SnPFilePaths directly, without going through
        /// svs_SetPhaseLocalizedFileName, and ignores trace. The getter reads the same element 0,
        /// so there is a single cross-talk file per channel.
        /// </summary>
        public void svs_setPLOCGCTALKS4PFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk).SnPFilePaths[0] = value;
        }
        public string svs_getPLOCGCTALKS4PFILE(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType)this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk).SnPFilePaths[0];
            return fspec;
        }
        public void svs_setPLOCGCTALKREFLS1P(int channel, int trace, int marker, int port, int reg, string value)
        {
            // port is 1-based: port 1 writes element 0 of ReflectionCoefficientsS1PFilePaths.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.ReflectionCoefficientsS1PFilePaths[(port - 1)] = value;
        }
        /// <summary>
        /// Uses the same port - 1 index as the setter, so port 2 reads element 1.
        /// </summary>
        public string svs_getPLOCGCTALKREFLS1P(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeGCrossTalk.ReflectionCoefficientsS1PFilePaths[(port - 1)];
            return fspec;
        }
        /// <summary>
        /// The setter goes through svs_SetGenBFileName with channel only. The getter reads
        /// GeneralizedBSetup.S2PFilePath directly, so what it returns depends on what the helper
        /// stored there.
        /// </summary>
        public void svs_setGENBFilePath(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetGenBFileName(channel, value);
        }
        public string svs_getGENBFilePath(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.S2PFilePath;
            return fspec;
        }
        public void svs_setGENBS1PPath(int channel, int trace, int marker, int port, int reg, string value)
        {
            // trace is 1-based and converted to the standard key by subtracting 1, so trace 1 maps
            // to GeneralizedBStandardNumKey value 0.
            this.svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[((AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1))].S1PModel.FilePathName = value;
        }
        /// <summary>
        /// Same 1-based trace conversion as the setter: trace 3 selects key value 2, so each
        /// standard's S1P model path is kept apart.
        /// </summary>
        public string svs_getGENBS1PPath(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.StandardCollection[((AC_MiddleTierPublic.MTEnum.GeneralizedBStandardNumKey)(trace - 1))].S1PModel.FilePathName;
            return fspec;
        }
        /// <summary>
        /// The multi-standard reflect setters pass only channel and the extraction type to
        /// svs_SetMultiStandardReflectFileName. ReflectionMatched pairs with MultiStandardTypeD2P,
        /// ForwardSwitchTerms with MultiStandardTypeF and ReverseSwitchTerms with
        /// MultiStandardTypeG.
        /// </summary>
        public void svs_setMSTDDS1PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetMultiStandardReflectFileName(channel, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.ReflectionMatched, value);
        }
        public string svs_getMSTDDS1PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            // MultiStandardTypeD2P is used without a cast, while the F and G getters cast to
            // IMultiStandardNetworkExtractionSetup before reading ReflectSetup.
            fspec = this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.ReflectSetup.S1PModel.FilePathName;
            return fspec;
        }
        public void svs_setMSTDFS1PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetMultiStandardReflectFileName(channel, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.ForwardSwitchTerms, value);
        }
        public string svs_getMSTDFS1PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).ReflectSetup.S1PModel.FilePathName;
            return fspec;
        }
        public void svs_setMSTDGS1PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetMultiStandardReflectFileName(channel, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.ReverseSwitchTerms, value);
        }
        public string svs_getMSTDGS1PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).ReflectSetup.S1PModel.FilePathName;
            return fspec;
        }
        /// <summary>
        /// The thru setters pass trace unchanged to svs_SetMultiStandardThruFileName, while the
        /// getters index Line at trace - 1. Trace 2, for example, is read back from Line[1].
        /// </summary>
        public void svs_setMSTDDS2PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetMultiStandardThruFileName(channel, trace, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.ReflectionMatched, value);
        }
        public string svs_getMSTDDS2PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            // trace - 1 is cast to uint, so trace 0 becomes 4294967295 rather than -1.
            fspec = this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.Line[(uint)(trace - 1)].LineSelectionSettings.S2PFilePath;
            return fspec;
        }
        public void svs_setMSTDFS2PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetMultiStandardThruFileName(channel, trace, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.ForwardSwitchTerms, value);
        }
        public string svs_getMSTDFS2PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            // Same Line indexing as the D getter, reached through the cast of MultiStandardTypeF.
            fspec = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).Line[(uint)(trace - 1)].LineSelectionSettings.S2PFilePath;
            return fspec;
        }
        public void svs_setMSTDGS2PPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetMultiStandardThruFileName(channel, trace, AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.ReverseSwitchTerms, value);
        }
        public string svs_getMSTDGS2PPATH(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            // Same Line indexing, reached through the cast of MultiStandardTypeG.
            fspec = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).Line[(uint)(trace - 1)].LineSelectionSettings.S2PFilePath;
            return fspec;
        }
        public void svs_setMSTDDS2PFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            // The 1-based trace is converted to a 0-based port-file index before the call, unlike
            // the multi-standard thru setters, which pass trace unchanged.
            this.svs_SetPortFileName(channel, (trace - 1), AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.ReflectionMatched, value);
        }
        public string svs_getMSTDDS2PFILE(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            // Same uint cast as the line getters: trace 1 reads index 0.
            fspec = this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeD2P.PortFileName[(uint)(trace - 1)];
            return fspec;
        }
        /// <summary>
        /// ForwardSwitchTerms port file; trace 2 becomes index 1 both in the setter call and in the
        /// getter's PortFileName lookup.
        /// </summary>
        public void svs_setMSTDFS2PFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_SetPortFileName(channel, (trace - 1), AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.ForwardSwitchTerms, value);
        }
        public string svs_getMSTDFS2PFILE(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeF).PortFileName[(uint)(trace - 1)];
            return fspec;
        }
        public void svs_setMSTDGS4PFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Uses the ReverseSwitchTerms setup, which the getter reads through
            // MultiStandardTypeG.
            this.svs_SetPortFileName(channel, (trace - 1), AC_MiddleTierPublic.MTEnum.MultiStandardNtwkExtractionType.ReverseSwitchTerms, value);
        }
        public string svs_getMSTDGS4PFILE(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = ((AC_MiddleTierPublic.PostProcessing.IMultiStandardNetworkExtractionSetup)this.svs_rfcalibratorptr(channel).NtwkExtraction.MultiStandardTypeG).PortFileName[(uint)(trace - 1)];
            return fspec;
        }
        /// <summary>
        /// The N-by-N file name is keyed by channel and port rather than trace, through the helper
        /// pair svs_setnxn_filename and svs_getnxn_filename.
        /// </summary>
        public void svs_setNXNFILENAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_setnxn_filename(channel, port, value);
        }
        public string svs_getNXNFILENAME(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_getnxn_filename(channel, port);
            return fspec;
        }
        /// <summary>
        /// EMBS2PFILE and EMBS4PFILE read and write one S2PFilespec or S4PFilespec property on the
        /// channel's EmbeddingDeembedding object. The IDX variants below reach indexed entries
        /// through SetS2PFilespec/GetS2PFilespec and SetS4PFilespec/GetS4PFilespec.
        /// </summary>
        public void svs_setEMBS2PFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.S2PFilespec = value;
        }
        public string svs_getEMBS2PFILE(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.S2PFilespec;
            return fspec;
        }
        public void svs_setEMBS4PFILE(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Single S4P file name for the channel; trace and port are ignored.
            this.svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.S4PFilespec = value;
        }
        public string svs_getEMBS4PFILE(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.S4PFilespec;
            return fspec;
        }
        public void svs_setEMBS4PFILEIDX(int channel, int trace, int marker, int port, int reg, string value)
        {
            // trace is passed 1-based by callers and shifted to a 0-based file index here; the
            // getter applies the same shift so a set and get with one trace value match.
            this.svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetS4PFilespec((trace - 1), value);
        }
        public string svs_getEMBS4PFILEIDX(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetS4PFilespec((trace - 1));
            return fspec;
        }
        /// <summary>
        /// Same trace - 1 shift as the S4P indexed pair: trace 3 addresses S2P entry 2.
        /// </summary>
        public void svs_setEMBS2PFILEIDX(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetS2PFilespec((trace - 1), value);
        }
        public string svs_getEMBS2PFILEIDX(int channel, int trace, int marker, int port, int reg)
        {
            string fspec;
            fspec = this.svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetS2PFilespec((trace - 1));
            return fspec;
        }
        public void svs_setLINUSBPSNAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Always uses port 1 of the channel, so the sensor name is a single per-channel
            // setting regardless of the port argument.
            this.svs_pswpportptr(channel, 1).LinearPowerCal.USBPowerSensorName = value;
        }
        public string svs_getLINUSBPSNAME(int channel, int trace, int marker, int port, int reg)
        {
            // get the power sensor name
            string sensor;
            sensor = this.svs_pswpportptr(channel, 1).LinearPowerCal.USBPowerSensorName;
            return sensor;
        }
        public void svs_setSAVELINEARPOWER(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Unlike the sensor name, the save uses the caller's port, so each port saves its own
            // linear power cal.
            this.svs_pswpportptr(channel, (port)).LinearPowerCal.SaveCal(value);
        }
        /// <summary>
        /// The network-extraction embed and deembed paths use the caller's port through
        /// svs_pswpportptr, so each port keeps its own pair of paths.
        /// </summary>
        public void svs_setNWEDEMBFPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_pswpportptr(channel, (port)).NWExtractPowerCal.DeembedFilePath = value;
        }
        public string svs_getNWEDEMBFPATH(int channel, int trace, int marker, int port, int reg)
        {
            string sensor;
            // Reads the path from the same port object the setter wrote, so the port argument must
            // match for a set and a get to round-trip.
            sensor = this.svs_pswpportptr(channel, (port)).NWExtractPowerCal.DeembedFilePath;
            return sensor;
        }
        public void svs_setNWEEMBFPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Embed path counterpart of NWEDEMBFPATH, written on the port's NWExtractPowerCal.
            svs_pswpportptr(channel, (port)).NWExtractPowerCal.EmbedFilePath = value;
        }
        public string svs_getNWEEMBFPATH(int channel, int trace, int marker, int port, int reg)
        {
            string sensor;
            sensor = this.svs_pswpportptr(channel, (port)).NWExtractPowerCal.EmbedFilePath;
            return sensor;
        }
        public void svs_setFSNWEDEMBFPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            // port is 1-based and mapped to PortNumberEnum by subtracting 1, so port 1 selects
            // enum value 0.
            this.svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].NWExtractPowerCal.DeembedFilePath = value;
        }
        /// <summary>
        /// Same port - 1 mapping as the setter: port 2 selects PortNumberEnum value 1. These FS
        /// members reach NWExtractPowerCal through
        /// CurrentApplication.LinearFrequencySweep.PortPowerCollection rather than through
        /// svs_pswpportptr.
        /// </summary>
        public string svs_getFSNWEDEMBFPATH(int channel, int trace, int marker, int port, int reg)
        {
            string sensor;
            sensor = this.svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].NWExtractPowerCal.DeembedFilePath;
            return sensor;
        }
        /// <summary>
        /// Embed path counterpart of FSNWEDEMBFPATH, using the same port - 1 mapping into
        /// PortPowerCollection.
        /// </summary>
        public void svs_setFSNWEEMBFPATH(int channel, int trace, int marker, int port, int reg, string value)
        {
            this.svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].NWExtractPowerCal.EmbedFilePath = value;
        }
        public string svs_getFSNWEEMBFPATH(int channel, int trace, int marker, int port, int reg)
        {
            string sensor;
            sensor = this.svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.PortPowerCollection[(AC_MiddleTierPublic.MTEnum.PortNumberEnum)(port - 1)].NWExtractPowerCal.EmbedFilePath;
            return sensor;
        }

        public void svs_setRECALLLINEARPOWER(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Loads through the channel's power-sweep collection, not through a single port, so
            // the port argument is ignored here while the save uses it.
            this.svs_channelptr(channel).CurrentApplication.AppAccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection.LoadLinearCal(value);
        }
        public void svs_setNXNDEV12NAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            // Channel selects the application; the device pair is fixed by the member name and all
            // other arguments are ignored.
            svs_channelptr(channel).CurrentApplication.NByNApp.DevicePairs[AC_MiddleTierPublic.MTEnum.NbyNDevicePairsEnum.Dev12].PathName = value;
        }
        public string svs_getNXNDEV12NAME(int channel, int trace, int marker, int port, int reg)
        {
            return svs_channelptr(channel).CurrentApplication.NByNApp.DevicePairs[AC_MiddleTierPublic.MTEnum.NbyNDevicePairsEnum.Dev12].PathName;
        }
        /// <summary>
        /// Same pattern as the Dev12 pair, for the Dev13 device pair.
        /// </summary>
        public void svs_setNXNDEV13NAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_channelptr(channel).CurrentApplication.NByNApp.DevicePairs[AC_MiddleTierPublic.MTEnum.NbyNDevicePairsEnum.Dev13].PathName = value;
        }
        public string svs_getNXNDEV13NAME(int channel, int trace, int marker, int port, int reg)
        {
            return svs_channelptr(channel).CurrentApplication.NByNApp.DevicePairs[AC_MiddleTierPublic.MTEnum.NbyNDevicePairsEnum.Dev13].PathName;
        }
        /// <summary>
        /// Same pattern for the Dev23 device pair.
        /// </summary>
        public void svs_setNXNDEV23NAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_channelptr(channel).CurrentApplication.NByNApp.DevicePairs[AC_MiddleTierPublic.MTEnum.NbyNDevicePairsEnum.Dev23].PathName = value;
        }
        public string svs_getNXNDEV23NAME(int channel, int trace, int marker, int port, int reg)
        {
            return svs_channelptr(channel).CurrentApplication.NByNApp.DevicePairs[AC_MiddleTierPublic.MTEnum.NbyNDevicePairsEnum.Dev23].PathName;
        }
        /// <summary>
        /// A single IF path deembed name per channel application; every argument except channel is
        /// ignored.
        /// </summary>
        public void svs_setNXNIFNAME(int channel, int trace, int marker, int port, int reg, string value)
        {
            svs_channelptr(channel).CurrentApplication.NByNApp.IFPath.IFPathDeembedPathName = value;
        }
        public string svs_getNXNIFNAME(int channel, int trace, int marker, int port, int reg)
        {
            return svs_channelptr(channel).CurrentApplication.NByNApp.IFPath.IFPathDeembedPathName;
        }


    }
}
