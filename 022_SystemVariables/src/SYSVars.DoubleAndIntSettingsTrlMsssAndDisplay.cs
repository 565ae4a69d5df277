/*
 * Exposes instrument settings as pairs of get and set accessors: TRL and MSSS calibration-kit
 * standards, true-mode and dual-drive connectivity, display fonts and layout, sweep point counts,
 * averaging, attenuators and GPIB addresses. Every accessor takes the same (channel, trace,
 * marker, port, reg) arguments, plus a value when setting, so each one fits a single call shape
 * whether or not it uses all of them. Each accessor starts from a root object and walks to one
 * property. The root is the channel's calibrator, the channel, the trace, a port, or the global
 * mts object. Some accessors go through a helper instead of touching the property directly.
 * Several accessors convert between the numbering callers use and the internal numbering by adding
 * or subtracting one. No state is kept in these methods; every write goes straight to the reached
 * object.
 */
using System;

namespace SystemVariables
{
    public partial class SYSVars
    {
        #region TRL Calibration Calibration Kit
        /// <summary>
        /// Finds the line standard by walking from the channel's calibrator. The marker is cast
        /// directly to the CalNum index of LRXSubSetCollections. The trace becomes the LRXDevice
        /// index through trace*2-1, so trace 1 reaches device value 1, trace 2 reaches 3 and trace
        /// 3 reaches 5; only odd device values are reached this way. Only channel, marker and trace
        /// choose the slot. The double is stored as given, with no range check in this method.
        /// </summary>
        public void svs_setTRLLINELENGTH(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections
                [(AC_MiddleTierPublic.MTEnum.CalNum)marker].LRXDevice
                [(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace * 2 - 1)].LineModel.Length = value;
        }

        /// <summary>
        /// Reads the same slot the setter writes, using the same CalNum cast and the same trace*2-1
        /// mapping. A set followed by a get with equal channel, trace and marker therefore returns
        /// the stored length. Trace 0 gives device value -1, and C# enum casts accept it without
        /// checking that the value is defined.
        /// </summary>
        public double svs_getTRLLINELENGTH(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_rfcalibratorptr(channel).TRXParams.LRXSubSetCollections
                [(AC_MiddleTierPublic.MTEnum.CalNum)marker].LRXDevice
                [(AC_MiddleTierPublic.MTEnum.LRXDevicesNum)(trace * 2 - 1)].LineModel.Length;
            return value;
        }

        /// <summary>
        /// Writes the match-standard capacitance on the model returned by svs_GetTRLMatchModel.
        /// That helper takes its arguments as (channel, marker, trace, port), with marker before
        /// trace, which is not the order of this method's own parameters. Keep that order if the
        /// call changes. The reg argument is not passed on.
        /// </summary>
        public void svs_setTRLMATCHC0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Capacitance = value;
        }

        /// <summary>
        /// Reads Capacitance from the same model the C0 setter writes, so this pair round-trips
        /// through one property. C0 maps to the plain Capacitance property, not to a Capacitance0.
        /// </summary>
        public double svs_getTRLMATCHC0(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Capacitance;
            return value;
        }
        #region Obsolete
        /// <summary>
        /// Uses the same lookup as the C0 pair; only the target property changes, to Capacitance1.
        /// Every C1 to C3, L0 to L3 and LENGTH to LENGTH3 pair below repeats this lookup. A change
        /// to how the match model is found therefore belongs in svs_GetTRLMatchModel, not in each
        /// accessor.
        /// </summary>
        public void svs_setTRLMATCHC1(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Capacitance1 = value;
        }

        /// <summary>
        /// Reads Capacitance1 through the same (channel, marker, trace, port) lookup the setter
        /// uses.
        /// </summary>
        public double svs_getTRLMATCHC1(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Capacitance1;
            return value;
        }
        #endregion
        #region Obsolete
        /// <summary>
        /// Targets Capacitance2 on the same TRL match model; lookup and argument order match the C0
        /// pair.
        /// </summary>
        public void svs_setTRLMATCHC2(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Capacitance2 = value;
        }

        public double svs_getTRLMATCHC2(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Capacitance2;
            return value;
        }
        #endregion
        #region obsolete
        /// <summary>
        /// Targets Capacitance3 on the same TRL match model; lookup and argument order match the C0
        /// pair.
        /// </summary>
        public void svs_setTRLMATCHC3(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Capacitance3 = value;
        }

        public double svs_getTRLMATCHC3(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Capacitance3;
            return value;
        }
        #endregion
        /// <summary>
        /// L0 maps to Inductance0, while C0 maps to the unnumbered Capacitance. The inductance
        /// names are numbered from zero and the capacitance names from one after the plain
        /// property.
        /// </summary>
        public void svs_setTRLMATCHL0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Inductance0 = value;
        }

        public double svs_getTRLMATCHL0(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Inductance0;
            return value;
        }
        #region Obsolete
        /// <summary>
        /// Targets Inductance1 on the same match model, found with marker before trace as in every
        /// match accessor here.
        /// </summary>
        public void svs_setTRLMATCHL1(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Inductance1 = value;
        }

        public double svs_getTRLMATCHL1(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Inductance1;
            return value;
        }        
        #endregion
        #region Obsolete
        /// <summary>
        /// Targets Inductance2 on the same match model; same lookup as the other match pairs.
        /// </summary>
        public void svs_setTRLMATCHL2(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Inductance2 = value;
        }

        public double svs_getTRLMATCHL2(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Inductance2;
            return value;
        }
        #endregion
        #region Obsolete
        /// <summary>
        /// Targets Inductance3 on the same match model; same lookup as the other match pairs.
        /// </summary>
        public void svs_setTRLMATCHL3(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Inductance3 = value;
        }

        public double svs_getTRLMATCHL3(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Inductance3;
            return value;
        }
        #endregion
        /// <summary>
        /// LENGTH maps to the unnumbered Length property of the match model, and LENGTH1 to LENGTH3
        /// map to Length1 to Length3. This follows the capacitance naming, not the inductance
        /// naming.
        /// </summary>
        public void svs_setTRLMATCHLENGTH(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Length = value;
        }

        public double svs_getTRLMATCHLENGTH(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Length;
            return value;
        }
        #region Obsoolete
        /// <summary>
        /// Writes Length1; reached by the same svs_GetTRLMatchModel call as the other match
        /// accessors.
        /// </summary>
        public void svs_setTRLMATCHLENGTH1(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Length1 = value;
        }

        public double svs_getTRLMATCHLENGTH1(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Length1;
            return value;
        }
        #endregion
        #region Obsoolete
        /// <summary>
        /// Writes Length2 on the same match model.
        /// </summary>
        public void svs_setTRLMATCHLENGTH2(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Length2 = value;
        }

        public double svs_getTRLMATCHLENGTH2(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Length2;
            return value;
        }
        #endregion
        #region obsoolete
        /// <summary>
        /// Writes Length3 on the same match model.
        /// </summary>
        public void svs_setTRLMATCHLENGTH3(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Length3 = value;
        }

        public double svs_getTRLMATCHLENGTH3(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Length3;
            return value;
        }
        #endregion
        /// <summary>
        /// Z0 maps to the LineImped property of the match model. The value passes through
        /// unchanged, with no check on sign or zero in this method.
        /// </summary>
        public void svs_setTRLMATCHZ0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).LineImped = value;
        }

        /// <summary>
        /// Reads LineImped from the same match model that svs_setTRLMATCHZ0 writes.
        /// </summary>
        public double svs_getTRLMATCHZ0(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).LineImped;
            return value;
        }
        /// <summary>
        /// R maps to the Resistance property of the TRL match model, found by the same
        /// four-argument lookup.
        /// </summary>
        public void svs_setTRLMATCHR(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLMatchModel(channel, marker, trace, port).Resistance = value;
        }

        public double svs_getTRLMATCHR(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLMatchModel(channel, marker, trace, port).Resistance;
            return value;
        }
        /// <summary>
        /// The singleton setup is looked up by channel alone. As far as this code shows, one short
        /// model serves every trace, marker and port on that channel. Here L0 to L3 map directly to
        /// Inductance0 to Inductance3.
        /// </summary>
        public void svs_setTRLSINGSHORTL0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).ShortModel.Inductance0 = value;
        }

        /// <summary>
        /// Reads Inductance0 from the channel's singleton short model; trace, marker and port do
        /// not affect which model is read.
        /// </summary>
        public double svs_getTRLSINGSHORTL0(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).ShortModel.Inductance0;
            return value;
        }

        /// <summary>
        /// Writes Inductance1 on the short model reached through svs_GetTRLSingletonSetup(channel).
        /// </summary>
        public void svs_setTRLSINGSHORTL1(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).ShortModel.Inductance1 = value;
        }

        public double svs_getTRLSINGSHORTL1(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).ShortModel.Inductance1;
            return value;
        }

        /// <summary>
        /// Writes Inductance2 on the same per-channel short model.
        /// </summary>
        public void svs_setTRLSINGSHORTL2(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).ShortModel.Inductance2 = value;
        }

        public double svs_getTRLSINGSHORTL2(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).ShortModel.Inductance2;
            return value;
        }

        /// <summary>
        /// Writes Inductance3 on the same per-channel short model.
        /// </summary>
        public void svs_setTRLSINGSHORTL3(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).ShortModel.Inductance3 = value;
        }

        public double svs_getTRLSINGSHORTL3(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).ShortModel.Inductance3;
            return value;
        }
        /// <summary>
        /// The OFFS name maps to the short model's Length property. This is the offset length of
        /// the singleton short, distinct from the match model's Length.
        /// </summary>
        public void svs_setTRLSINGSHORTOFFS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).ShortModel.Length = value;
        }

        public double svs_getTRLSINGSHORTOFFS(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).ShortModel.Length;
            return value;
        }

        /// <summary>
        /// On the singleton open model, C0 maps to Capacitance0. This differs from the TRL match
        /// model, where C0 is the unnumbered Capacitance.
        /// </summary>
        public void svs_setTRLSINGOPENC0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).OpenModel.Capacitance0 = value;
        }

        public double svs_getTRLSINGOPENC0(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).OpenModel.Capacitance0;
            return value;
        }

        /// <summary>
        /// Writes Capacitance1 on the per-channel singleton open model.
        /// </summary>
        public void svs_setTRLSINGOPENC1(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).OpenModel.Capacitance1 = value;
        }

        public double svs_getTRLSINGOPENC1(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).OpenModel.Capacitance1;
            return value;
        }

        /// <summary>
        /// Writes Capacitance2 on the per-channel singleton open model.
        /// </summary>
        public void svs_setTRLSINGOPENC2(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).OpenModel.Capacitance2 = value;
        }

        public double svs_getTRLSINGOPENC2(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).OpenModel.Capacitance2;
            return value;
        }

        /// <summary>
        /// Writes Capacitance3 on the per-channel singleton open model.
        /// </summary>
        public void svs_setTRLSINGOPENC3(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).OpenModel.Capacitance3 = value;
        }

        public double svs_getTRLSINGOPENC3(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).OpenModel.Capacitance3;
            return value;
        }
        /// <summary>
        /// The OFFS name maps to OpenModel.Length, which sits beside the short model's Length on
        /// the same singleton setup.
        /// </summary>
        public void svs_setTRLSINGOPENOFFS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_GetTRLSingletonSetup(channel).OpenModel.Length = value;
        }

        public double svs_getTRLSINGOPENOFFS(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetTRLSingletonSetup(channel).OpenModel.Length;
            return value;
        }

        /// <summary>
        /// The TRL waveguide dielectric sits under TRXParams.WaveGuideParams, in a property named
        /// Dieletric. The MSSS kit keeps its waveguide values under MSSSTParams.WaveguideParams, in
        /// Dielectric and CutOffFrequency, so each kit is set through its own accessors.
        /// </summary>
        public void svs_setTRLWGDIELECTRIC(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).TRXParams.WaveGuideParams.Dieletric = value;
        }

        public double svs_getTRLWGDIELECTRIC(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_rfcalibratorptr(channel).TRXParams.WaveGuideParams.Dieletric;
            return value;
        }

        /// <summary>
        /// Writes CutOffFreq on the TRL waveguide parameters of the channel's calibrator. Only
        /// channel selects the target.
        /// </summary>
        public void svs_setTRLWGCUTOFFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).TRXParams.WaveGuideParams.CutOffFreq = value;
        }

        public double svs_getTRLWGCUTOFFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_rfcalibratorptr(channel).TRXParams.WaveGuideParams.CutOffFreq;
            return value;
        }
        #endregion
        #region MSSK Calibration Kit
        /// <summary>
        /// Writes the MSSS waveguide Dielectric, reached from the channel's calibrator through
        /// MSSSTParams rather than TRXParams.
        /// </summary>
        public void svs_setMSSSWGDIELECTRIC(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).MSSSTParams.WaveguideParams.Dielectric = value;
        }

        public double svs_getMSSSWGDIELECTRIC(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_rfcalibratorptr(channel).MSSSTParams.WaveguideParams.Dielectric;
            return value;
        }

        /// <summary>
        /// Writes CutOffFrequency on the MSSS waveguide parameters; this is a separate path from
        /// the TRL CutOffFreq.
        /// </summary>
        public void svs_setMSSSWGCUTOFFFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_rfcalibratorptr(channel).MSSSTParams.WaveguideParams.CutOffFrequency = value;
        }

        public double svs_getMSSSWGCUTOFFFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_rfcalibratorptr(channel).MSSSTParams.WaveguideParams.CutOffFrequency;
            return value;
        }

        /// <summary>
        /// Calls svs_ValidateMSSSPortNumber before the port parameters are fetched, so its check
        /// runs ahead of the write. The marker picks a short definition counted from one: marker 1
        /// becomes index 0 and marker 3 becomes index 2. Convert.ToUInt32 throws OverflowException
        /// for a negative int, so marker 0 (0-1 = -1) fails there before any element is touched.
        /// </summary>
        public void svs_setMSSSSHORTOFFSET(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_ValidateMSSSPortNumber(port);
            svs_GetMSSSPortParams(channel,port).ShortsDefinition[Convert.ToUInt32(marker - 1)].OtherOffsetLength = value;
        }

        /// <summary>
        /// Delegates to svs_GetMSSSShortOffset with (channel, port, marker). Port comes before
        /// marker there, unlike this method's own parameters. This method makes no validation call
        /// of its own.
        /// </summary>
        public double svs_getMSSSSHORTOFFSET(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetMSSSShortOffset(channel, port, marker);
            return value;
        }

        /// <summary>
        /// Same validate-then-index sequence as the offset setter, writing LineLoss on
        /// ShortsDefinition[marker-1]. The marker rules are the same: 1 maps to element 0, and 0
        /// throws during conversion.
        /// </summary>
        public void svs_setMSSSSHORTLOSS(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_ValidateMSSSPortNumber(port);
            svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].LineLoss  = value;
        }

        /// <summary>
        /// Reads the loss through svs_GetMSSSShortLoss(channel, port, marker), again with port
        /// before marker.
        /// </summary>
        public double svs_getMSSSSHORTLOSS(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetMSSSShortLoss(channel,port,marker);
            return value;
        }

        /// <summary>
        /// Writes RefFrequency on the short definition chosen by marker-1, after the port has been
        /// validated.
        /// </summary>
        public void svs_setMSSSSHORTFREQ(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_ValidateMSSSPortNumber(port);
            svs_GetMSSSPortParams(channel, port).ShortsDefinition[Convert.ToUInt32(marker - 1)].RefFrequency = value;
        }

        public double svs_getMSSSSHORTFREQ(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetMSSSShortFreq(channel,port,marker);
            return value;
        }

        /// <summary>
        /// Both directions of the match capacitance go through helpers taking (channel, port,
        /// marker), plus the value when setting. Unlike the short setters and the match R and Z0
        /// setters, this method makes no validation call of its own.
        /// </summary>
        public void svs_setMSSSMATCHCAPACITANCE(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetMSSSMatchCapacitance(channel, port, marker, value);
        }

        public double svs_getMSSSMATCHCAPACITANCE(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetMSSSMatchCapacitance(channel, port, marker);
            return value;
        }

        /// <summary>
        /// Forwards to svs_SetMSSSMatchInductance with port before marker; any indexing or checks
        /// happen in that helper.
        /// </summary>
        public void svs_setMSSSMATCHINDUCTANCE(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetMSSSMatchInductance(channel, port, marker, value);
        }

        public double svs_getMSSSMATCHINDUCTANCE(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetMSSSMatchInductance(channel,port,marker);
            return value;
        }

        /// <summary>
        /// Forwards the offset length to svs_SetMSSSMatchOffsetLength(channel, port, marker,
        /// value); the getter uses the matching helper with the same argument order.
        /// </summary>
        public void svs_setMSSSMATCHOFFSET(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_SetMSSSMatchOffsetLength(channel,port,marker, value);
        }

        public double svs_getMSSSMATCHOFFSET(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetMSSSMatchOffsetLength(channel,port,marker);
            return value;
        }

        /// <summary>
        /// The MSSS match resistance is chosen by channel and port only. svs_GetMSSSMatchParams
        /// takes no marker, so every marker value writes the same Resistance. Port validation runs
        /// before the lookup.
        /// </summary>
        public void svs_setMSSSMATCHR(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_ValidateMSSSPortNumber(port);
            svs_GetMSSSMatchParams(channel,port).Resistance = value;
        }

        /// <summary>
        /// Reads the resistance through svs_GetMSSSMatchResistance(channel, port), a different path
        /// from the setter's svs_GetMSSSMatchParams. Marker plays no part.
        /// </summary>
        public double svs_getMSSSMATCHR(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetMSSSMatchResistance(channel, port);
            return value;
        }

        /// <summary>
        /// Writes LineImped on the per-port match parameters after the port has been validated;
        /// marker is not involved.
        /// </summary>
        public void svs_setMSSSMATCHZ0(int channel, int trace, int marker, int port, int reg, double value)
        {
            svs_ValidateMSSSPortNumber(port);
            svs_GetMSSSMatchParams(channel,port).LineImped = value;

        }

        /// <summary>
        /// Reads the match impedance through svs_GetMSSSMatchImpedance(channel, port).
        /// </summary>
        public double svs_getMSSSMATCHZ0(int channel, int trace, int marker, int port, int reg)
        {
            double value;
            value = svs_GetMSSSMatchImpedance(channel, port);
            return value;
        }

        #endregion
        #region Channel Connectivity Parameters
        /// <summary>
        /// Stores value + 1, and the getter subtracts 1, so callers work with a port number one
        /// lower than RefPortNum holds. Passing 0 stores 1, and reading back then gives 0. In the
        /// default unchecked context, int.MaxValue + 1 wraps to int.MinValue.
        /// </summary>
        public void svs_setTMSREFPORT(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.RefPortNum = value + 1;
        }

        /// <summary>
        /// Undoes the setter's offset. A stored RefPortNum of 2 is reported as 1.
        /// </summary>
        public int svs_getTMSREFPORT(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.RefPortNum - 1;
            return result;
        }

        /// <summary>
        /// Casts the int to DualDrivePorts by number. C# does not check the value against the
        /// defined members. The getter does not read DualDrivingPorts directly; it goes through
        /// svs_getDualDrivePorts, so the two directions take different paths.
        /// </summary>
        public void svs_setDUALDRIVEPORTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).DualDrivingPorts = (AC_MiddleTierPublic.MTEnum.DualDrivePorts)value;
        }

        public int svs_getDUALDRIVEPORTS(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_getDualDrivePorts(channel);
            return result;
        }

        /// <summary>
        /// Reinterprets the int as a TMSState by its numeric value, and the getter casts it back.
        /// Values with no named member are stored without complaint.
        /// </summary>
        public void svs_setTMSMODE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.TMSMode = (AC_MiddleTierPublic.MTEnum.TMSState)value;
        }

        public int svs_getTMSMODE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = (int)svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.TMSMode;
            return result;
        }

        /// <summary>
        /// Stores the linear phase sweep point count under TrueModeStimulus as given; zero or
        /// negative counts are not rejected in this method.
        /// </summary>
        public void svs_setTMSPHASESWEEPPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.LinearPhaseSweep.NumPoints = value;
        }

        public int svs_getTMSPHASESWEEPPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_channelptr(channel).TransmisionReflection.TrueModeStimulus.LinearPhaseSweep.NumPoints;
            return result;
        }

        /// <summary>
        /// Returns ActiveMarkerNum as an int without adding 1. The active channel and active trace
        /// getters below do add 1, so these numbers may not share the same base.
        /// </summary>
        public int svs_getMARKERACTIVENUM(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = (int)svs_traceptr(channel, trace).MarkerCollection.ActiveMarkerNum;
            return result;
        }
        #endregion
        #region Single Parameters
        #region Routines for Fonts
        /// <summary>
        /// Each font accessor passes its own sysvarlbs label to svs_SetFontSize or svs_GetFontSize,
        /// and that label acts as the key. A setter and its getter must name the same label to see
        /// the same size. The channel and trace arguments are not passed on, so the sizes do not
        /// vary by channel in this code.
        /// </summary>
        public void svs_setCTITLEFONTSIZE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetFontSize(sysvarlbs.CTITLEFONTSIZE, value);
        } 
         
        /// <summary>
        /// Reads the size stored under the CTITLEFONTSIZE label, the same label the setter above
        /// writes.
        /// </summary>
        public int svs_getCTITLEFONTSIZE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_GetFontSize(sysvarlbs.CTITLEFONTSIZE);
            return result;
        }

        /// <summary>
        /// Uses the TTITLEFONTSIZE label for both directions; the pattern matches the other font
        /// accessors.
        /// </summary>
        public void svs_setTTITLEFONTSIZE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetFontSize(sysvarlbs.TTITLEFONTSIZE, value);
        } 

        public int svs_getTTITLEFONTSIZE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_GetFontSize(sysvarlbs.TTITLEFONTSIZE);
            return result;
        }

        /// <summary>
        /// Uses the LTRESULTFONTSIZE label for both directions.
        /// </summary>
        public void svs_setLTRESULTFONTSIZE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetFontSize(sysvarlbs.LTRESULTFONTSIZE, value);
        } 

        public int svs_getLTRESULTFONTSIZE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_GetFontSize(sysvarlbs.LTRESULTFONTSIZE);
            return result;
        }

        /// <summary>
        /// Uses the MREADOUTFONTSIZE label for both directions.
        /// </summary>
        public void svs_setMREADOUTFONTSIZE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetFontSize(sysvarlbs.MREADOUTFONTSIZE, value);
        } 

        public int svs_getMREADOUTFONTSIZE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_GetFontSize(sysvarlbs.MREADOUTFONTSIZE);
            return result;
        }

        /// <summary>
        /// Uses the MTABLEFONTSIZE label for both directions.
        /// </summary>
        public void svs_setMTABLEFONTSIZE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetFontSize(sysvarlbs.MTABLEFONTSIZE, value);
        } 

        public int svs_getMTABLEFONTSIZE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_GetFontSize(sysvarlbs.MTABLEFONTSIZE);
            return result;
        }

        /// <summary>
        /// Uses the TSCALEFONTSIZE label for both directions.
        /// </summary>
        public void svs_setTSCALEFONTSIZE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetFontSize(sysvarlbs.TSCALEFONTSIZE, value);
        } 

        public int svs_getTSCALEFONTSIZE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_GetFontSize(sysvarlbs.TSCALEFONTSIZE);
            return result;
        }
        
        #endregion

        /// <summary>
        /// Writes a single global value on mts.TraceThicknessConfig. Channel and trace do not take
        /// part, so the thickness applies regardless of which trace the caller names.
        /// </summary>
        public void svs_setTRACETHICKNESS(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.TraceThicknessConfig.TraceThickness = value;
        }

        public int svs_getTRACETHICKNESS(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.TraceThicknessConfig.TraceThickness;
            return result;
        }

        /// <summary>
        /// Reads the smoothing point count of the trace found by svs_traceptr(channel, trace).
        /// </summary>
        public int svs_getSMOOTHPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_traceptr(channel, trace).Smoothing.SmoothingPoints;
            return result;
        }

        /// <summary>
        /// The setter goes through svs_SetCWPoints(channel, value), while the getter reads
        /// CwMode.NumPoints under LinearFrequencySweep directly. The number read back is whatever
        /// that helper left in NumPoints.
        /// </summary>
        public void svs_setCWPOINTS(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetCWPoints(channel,value);
        }

        public int svs_getCWPOINTS(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.CwMode.NumPoints;
            return result;
        }

        /// <summary>
        /// Sets the point count through svs_SetLinearSweepPoints, while the getter reads
        /// LinearFrequencySweep.Frequency.NumPoints directly, the same split as the CW pair.
        /// </summary>
        public void svs_setLINSWPNUMDATA(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_SetLinearSweepPoints(channel,value);
        }

        public int svs_getLINSWPNUMDATA(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_channelptr(channel).CurrentApplication.LinearFrequencySweep.Frequency.NumPoints;
            return result;
        }

        /// <summary>
        /// Comes from GetActiveSweepDisplayNumPoints on the channel's current application.
        /// LINSWPNUMDATA, by contrast, reads LinearFrequencySweep.Frequency.NumPoints directly.
        /// </summary>
        public int svs_getNUMDATA(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_channelptr(channel).CurrentApplication.GetActiveSweepDisplayNumPoints();
            return result;
        }

        /// <summary>
        /// Passes the trace number to GetGraphDither on the channel's current application and casts
        /// the result to int.
        /// </summary>
        public int svs_getDITHER(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = (int)svs_channelptr(channel).CurrentApplication.GetGraphDither(trace);
            return result;
        }

        /// <summary>
        /// Callers count channels from one. Value 3 becomes ChannelEnum value 2, and the getter
        /// adds 1 to return 3 again. The channel argument is not used; the write goes to the global
        /// ChannelCollection. Value 0 becomes -1, which the unchecked enum cast accepts.
        /// </summary>
        public void svs_setACTVCHAN(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.ChannelCollection.ActiveChannelNumber = (AC_MiddleTierPublic.MTEnum.ChannelEnum)(value - 1);
        }

        public int svs_getACTVCHAN(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = 1 + (int)mts.ChannelCollection.ActiveChannelNumber;
            return result;
        }

        /// <summary>
        /// The setter converts the value through svs_traceenum(channel, value), while the getter
        /// adds 1 to the stored enum. A set followed by a get returns the same number only if that
        /// helper maps value to value - 1.
        /// </summary>
        public void svs_setTRACEACTIVE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).CurrentApplication.TraceCollection.ActiveTraceNum = svs_traceenum(channel, value);
        }

        /// <summary>
        /// Reports the active trace counted from one: enum value 0 is returned as 1.
        /// </summary>
        public int svs_getTRACEACTIVE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = 1 + (int)svs_channelptr(channel).CurrentApplication.TraceCollection.ActiveTraceNum;
            return result;
        }

        /// <summary>
        /// Forwards channel and value to svs_set_chx; this method does nothing else.
        /// </summary>
        public void svs_setLIGHTTRACEACTIVE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_set_chx(channel, value);
        }

        /// <summary>
        /// Sets the global channel layout by casting the int to ChannelSubChannelLayoutEnum.
        /// SPLTRACE uses the same enum type for the per-channel trace layout.
        /// </summary>
        public void svs_setSPLCHAN(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.ChannelCollection.ChannelLayout = (AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum)value;
        }

        public int svs_getSPLCHAN(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = (int)mts.ChannelCollection.ChannelLayout;
            return result;
        }

        /// <summary>
        /// Writes SubChannelLayout on the channel's current application, so each channel has its
        /// own trace layout, unlike SPLCHAN, which acts globally.
        /// </summary>
        public void svs_setSPLTRACE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).CurrentApplication.SubChannelLayout = (AC_MiddleTierPublic.MTEnum.ChannelSubChannelLayoutEnum)value;
        }

        public int svs_getSPLTRACE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = (int)svs_channelptr(channel).CurrentApplication.SubChannelLayout;
            return result;
        }

        /// <summary>
        /// Stores the averaging factor on the channel's current application with no range check in
        /// this method.
        /// </summary>
        public void svs_setAVGFACTOR(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).CurrentApplication.Averaging.AveragingFactor = value;
        }

        public int svs_getAVGFACTOR(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_channelptr(channel).CurrentApplication.Averaging.AveragingFactor;
            return result;
        }

        /// <summary>
        /// Casts the int to AveragingTypeEnum by number; the getter returns that number unchanged.
        /// </summary>
        public void svs_setAVGTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).CurrentApplication.Averaging.Type = (AC_MiddleTierPublic.MTEnum.AveragingTypeEnum)value;
        }

        public int svs_getAVGTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = (int)svs_channelptr(channel).CurrentApplication.Averaging.Type;
            return result;
        }

        /// <summary>
        /// Reads AveragingSweepCount, which is a different property from the AveragingFactor set by
        /// svs_setAVGFACTOR.
        /// </summary>
        public int svs_getAVGCOUNT(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_channelptr(channel).CurrentApplication.Averaging.AveragingSweepCount;
            return result;
        }

        /// <summary>
        /// Finds the port with svs_sysportptr(port) alone. ATTENREF below uses svs_portptr(channel,
        /// port) instead, so the underscore and plain names reach different objects and are not
        /// interchangeable.
        /// </summary>
        public void svs_setATTEN_REF(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_sysportptr(port).Attenuation.RefAttenuator = value;
        }

        public int svs_getATTEN_REF(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_sysportptr(port).Attenuation.RefAttenuator;
            return result;
        }

        /// <summary>
        /// Writes TestAttenuator on the system port chosen by port alone; channel does not take
        /// part.
        /// </summary>
        public void svs_setATTEN_TEST(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_sysportptr(port).Attenuation.TestAttenuator = value;
        }

        public int svs_getATTEN_TEST(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_sysportptr(port).Attenuation.TestAttenuator;
            return result;
        }

        /// <summary>
        /// Read from mts.Configuration.MaxAttenuation, a global value that does not depend on the
        /// port or channel arguments.
        /// </summary>
        public int svs_getATTEN_MAX(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.Configuration.MaxAttenuation;
            return result;
        }

        /// <summary>
        /// Narrows the int with a (short) cast. In the default unchecked context, values outside
        /// the short range wrap: 70000 becomes 4464 (70000 - 65536), and -1 stays -1.
        /// </summary>
        public void svs_setMAXCHAN(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.ChannelCollection.NumOfDisplayChannels = (short)value;
        }

        public int svs_getMAXCHAN(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.ChannelCollection.NumOfDisplayChannels;
            return result;
        }

        /// <summary>
        /// Applies the same (short) narrowing to the per-channel NumberOfDisplayTrace, so 70000
        /// also becomes 4464 here.
        /// </summary>
        public void svs_setMAXTRACE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_channelptr(channel).CurrentApplication.TraceCollection.NumberOfDisplayTrace = (short)value;
        }

        public int svs_getMAXTRACE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = svs_channelptr(channel).CurrentApplication.TraceCollection.NumberOfDisplayTrace;
            return result;
        } 

        /// <summary>
        /// Setting goes through svs_setgraphtype(channel, trace, value), while the getter reads the
        /// trace's GraphType directly and casts it to int.
        /// </summary>
        public void svs_setGRFTYPE(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_setgraphtype(channel, trace, value);
        }

        public int svs_getGRFTYPE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = (int)svs_traceptr(channel,trace).GraphType;
            return result;
        }

        /// <summary>
        /// Reads and writes LevelingMode on the object GetIPL returns for the channel. The int is
        /// cast to PulseLevelingMode by number.
        /// </summary>
        public void svs_setPULSELVLMODE(int channel, int trace, int marker, int port, int reg, int value)
        {
            GetIPL(channel).LevelingMode = (AC_MiddleTierPublic.MTEnum.PulseLevelingMode)value;
        }

        public int svs_getPULSELVLMODE(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = (int)GetIPL(channel).LevelingMode;
            return result;
        }

        /// <summary>
        /// Per-channel port attenuator, found through svs_portptr(channel, port); compare
        /// ATTEN_REF, which ignores the channel.
        /// </summary>
        public void svs_setATTENREF(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_portptr(channel, port).Attenuation.RefAttenuator = value;
        }

        public int svs_getATTENREF(int channel, int trace, int marker, int port, int reg)
        {
            int result = -1;

            result = svs_portptr(channel, port).Attenuation.RefAttenuator;
            return result;
        }

        /// <summary>
        /// Writes TestAttenuator on the channel's port object, the same object svs_getATTENTEST
        /// reads.
        /// </summary>
        public void svs_setATTENTEST(int channel, int trace, int marker, int port, int reg, int value)
        {
            svs_portptr(channel, port).Attenuation.TestAttenuator = value;
        }

        public int svs_getATTENTEST(int channel, int trace, int marker, int port, int reg)
        {
            int result = -1;

            result = svs_portptr(channel, port).Attenuation.TestAttenuator;
            return result;
        }

        /// <summary>
        /// All GPIB addresses live on the global mts.GpibSetup. None of these accessors uses
        /// channel, trace or port, and values are stored as given.
        /// </summary>
        public void svs_setADRFC(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.FrequencyCounterAddress = value;
        }

        public int svs_getADRFC(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.GpibSetup.FrequencyCounterAddress;
            return result;
        }

        /// <summary>
        /// Stores the instrument's own GPIB address on mts.GpibSetup.SystemGPIBAddress.
        /// </summary>
        public void svs_setADRGP(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.SystemGPIBAddress = value;
        }

        public int svs_getADRGP(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.GpibSetup.SystemGPIBAddress;
            return result;
        }
        public int svs_getADRPL(int channel, int trace, int marker, int port, int reg)
        {
            int result = -1;
            return result;
        }

        /// <summary>
        /// Stores the power meter address; the WB, DB and BB variants below write separate
        /// properties on the same GpibSetup.
        /// </summary>
        public void svs_setADRPM(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.PowerMeterAddress = value;
        }

        public int svs_getADRPM(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.GpibSetup.PowerMeterAddress;
            return result;
        }

        public void svs_setADRPMWB(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.HFPowerMeterAddress = value;
        }

        public int svs_getADRPMWB(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.GpibSetup.HFPowerMeterAddress;
            return result;
        }

        public void svs_setADRPMDB(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.DBandPowerMeterAddress = value;
        }

        public int svs_getADRPMDB(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.GpibSetup.DBandPowerMeterAddress;
            return result;
        }

        public void svs_setADRPMBB(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.BroadbandPowerMeterAddress = value;
        }

        public int svs_getADRPMBB(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.GpibSetup.BroadbandPowerMeterAddress;
            return result;
        }

        /// <summary>
        /// External source addresses go through SetExternalSrcAddress and GetExternalSrcAddress,
        /// keyed by ExtSrcEnum, rather than through a plain property. This one uses Ext1.
        /// </summary>
        public void svs_setADREX1(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.SetExternalSrcAddress(AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Ext1, value);
        }

        public int svs_getADREX1(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.GpibSetup.GetExternalSrcAddress(AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Ext1);
            return result;
        }

        /// <summary>
        /// Same as ADREX1 but keyed by ExtSrcEnum.Ext2, so the two external sources keep separate
        /// addresses.
        /// </summary>
        public void svs_setADREX2(int channel, int trace, int marker, int port, int reg, int value)
        {
            mts.GpibSetup.SetExternalSrcAddress(AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Ext2, value);
        }

        public int svs_getADREX2(int channel, int trace, int marker, int port, int reg)
        {
            int result;
            result = mts.GpibSetup.GetExternalSrcAddress(AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Ext2);
            return result;
        }
        #endregion
    }
}
